namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    /// <summary>
    /// Evaluator of a curve by its slope.
    /// </summary>
    public interface ISlopeEvaluator : IEvaluatorService
    {
    }
}
