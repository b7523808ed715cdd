using System.ComponentModel;
using Dalsario.Common.AnalysisControllerExtensions;

namespace Dalsario.Common.Crosstalk.ObjectModel
{
    /// <summary>
    /// Analysis that also carries crosstalk compensation settings.
    /// </summary>
    public interface ICrosstalkAnalysis : IPluginAnalysisBase, IDataErrorInfo
    {
        bool ApplyCrosstalkCompensation { get; set; }
        CrosstalkSettings CrosstalkSettings { get; set; }
    }
}
