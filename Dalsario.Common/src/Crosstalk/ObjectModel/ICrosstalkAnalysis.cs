/*
 * Extends the plugin analysis contract with a flag for applying crosstalk compensation and the
 * CrosstalkSettings that go with it.
 */
using System.ComponentModel;
using Dalsario.Common.AnalysisControllerExtensions;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;

namespace Dalsario.Common.Crosstalk.ObjectModel
{
    public interface ICrosstalkAnalysis : IPluginAnalysisBase, IDataErrorInfo
    {
        bool ApplyCrosstalkCompensation { get; set; }
        CrosstalkSettings CrosstalkSettings { get; set; }
    }
}
