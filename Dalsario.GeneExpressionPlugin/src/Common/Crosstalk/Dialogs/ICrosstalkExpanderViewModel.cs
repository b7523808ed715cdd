using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    /// <summary>
    /// View model of the crosstalk expander of the analysis parameters.
    /// </summary>
    public interface ICrosstalkExpanderViewModel : IAnalysisParametersSubViewModel
    {
        /// <summary>
        /// Binds the expander to the analysis controller whose crosstalk settings it edits.
        /// </summary>
        void Initialize(IPluginAnalysisControllerBase analysisController);
    }
}
