/*
 * Evaluates an expression and returns an untyped result; every parameter is optional and defaults
 * to null.
 */
namespace GalviDex.Base
{
    public interface IEvaluator
    {
        object GetExpressionResult(string _expression = null, IEvaluatableEntity entityDataProvider = null, object context = null, ICounter counterProvider = null, string value = null);
    }
}
