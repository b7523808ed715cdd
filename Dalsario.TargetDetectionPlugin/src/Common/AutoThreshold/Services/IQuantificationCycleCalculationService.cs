using System.Threading.Tasks;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Services
{
    /// <summary>
    /// Calculates the quantification cycle for a single curve at the given thresholds.
    /// </summary>
    public interface IQuantificationCycleCalculationService
    {
        /// <summary>
        /// Calculates the quantification cycle for a given <see cref="FluorescenceCurve"/>.
        /// </summary>
        /// <param name="curve">The curve to cycle though</param>
        /// <param name="normalizationSettings">The normalization settings used to do the calculation.</param>
        /// <param name="fluorescenceThreshold">The fluorescence threshold.</param>
        /// <param name="leftThreshold">The baseline threshold.</param>
        /// <returns>The quantification cycle result of the curve.</returns>
        Task<QuantificationCycleResult> CalculateQuantificationCycleAsync(FluorescenceCurve curve, NormalizationSettings normalizationSettings,
            double fluorescenceThreshold, double leftThreshold);
    }
}
