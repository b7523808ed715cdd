using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using System.Threading.Tasks;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Services
{
    /// <summary>
    /// Calculates the automatic fluorescence threshold of the targets.
    /// </summary>
    public interface IAutoThresholdCalculationService
    {
        /// <summary>
        /// Calculates the automatic threshold of <paramref name="target"/> from the curve of <paramref name="tubeResult"/>.
        /// </summary>
        Task<double?> CalculateAutoThresholdAsync(TargetTubeResult tubeResult, IPluginAnalysisBase analysis, Target target);
    }
}
