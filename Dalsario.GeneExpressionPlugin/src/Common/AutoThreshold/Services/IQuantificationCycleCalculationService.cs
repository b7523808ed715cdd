using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;
using System.Threading.Tasks;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Services
{
    /// <summary>
    /// Calculates quantification cycles for a threshold.
    /// </summary>
    public interface IQuantificationCycleCalculationService
    {
        /// <summary>
        /// Calculates the quantification cycle of <paramref name="curve"/> at <paramref name="fluorescenceThreshold"/>.
        /// </summary>
        Task<QuantificationCycleResult> CalculateQuantificationCycleAsync(FluorescenceCurve curve, NormalizationSettings normalizationSettings, double fluorescenceThreshold, double leftThreshold);
    }
}
