using System.Threading.Tasks;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Services
{
    /// <summary>
    /// Calculates an automatic threshold from a tube result within the given analysis.
    /// </summary>
    public interface IAutoThresholdCalculationService
    {
        /// <summary>
        /// Calculates the auto threshold for the current target and analysis.
        /// </summary>
        /// <param name="tubeResult">The tube result.</param>
        /// <param name="analysis">The analysis.</param>
        /// <param name="target">The target.</param>
        /// <returns>The calculated fluorescence threshold.</returns>
        Task<double?> CalculateAutoThresholdAsync(TargetTubeResult tubeResult, IPluginAnalysisBase analysis, Target target);
    }
}
