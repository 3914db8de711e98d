/*
 * Contract through which an object returns a property's value as a string, looked up by property
 * name.
 */
namespace GalviDex.Base
{
    public interface IEvaluatableEntity
    {
        string GetPropertyValueForEvaluation(string propertyName);
    }
}
