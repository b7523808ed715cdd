/*
 * Extends the plugin analysis model with crosstalk data: a flag for applying compensation and the
 * CrosstalkSettings to use.
 */
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel
{
    public interface ICrosstalkAnalysis : IPluginAnalysisBase
    {
        bool ApplyCrosstalkCompensation { get; set; }

        CrosstalkSettings CrosstalkSettings { get; set; }
    }
}
