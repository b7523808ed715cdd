namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    /// <summary>
    /// Evaluator of a curve against the no-template-control level.
    /// </summary>
    public interface INTCEvaluator : IEvaluatorService
    {
    }
}
