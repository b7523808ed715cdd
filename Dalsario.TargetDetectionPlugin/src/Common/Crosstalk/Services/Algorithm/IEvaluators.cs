namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm
{
    /// <summary>
    /// Evaluator of a curve by its slope (resolved by the coefficient calculator).
    /// </summary>
    public interface ISlopeEvaluator : IEvaluatorService
    {
    }

    /// <summary>
    /// Evaluator of a curve against the no-template-control level (resolved by the coefficient
    /// calculator with the average NTC level).
    /// </summary>
    public interface INTCEvaluator : IEvaluatorService
    {
    }
}
