using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm
{
    /**
     * The algorithm performs the bell-curve blending in the tubes, and then the result is evaluated bt the Evaluator.
     */
    public interface IEvaluatorService
    {
        /// <summary>
        /// Judges the blended curve of a tube after bell-curve blending.
        /// </summary>
        bool IsBestCurve(CompensatedTube tube);
    }
}
