using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel
{
    /// <summary>
    /// An analysis that can be compensated for crosstalk.
    /// </summary>
    public interface ICrosstalkAnalysis : IPluginAnalysisBase
    {
        /// <summary>
        /// Gets or sets whether crosstalk compensation is applied.
        /// </summary>
        bool ApplyCrosstalkCompensation { get; set; }

        /// <summary>
        /// Gets or sets the crosstalk settings.
        /// </summary>
        CrosstalkSettings CrosstalkSettings { get; set; }
    }
}
