/*
 * Factory contract that returns an evaluator for an expression, with an optional entity data
 * provider.
 */
namespace GalviDex.Base
{
    public interface IEvaluatorFabric
    {
        IEvaluator GetEvaluator(string expression, IEvaluatableEntity entityDataProvider = null);
    }
}
