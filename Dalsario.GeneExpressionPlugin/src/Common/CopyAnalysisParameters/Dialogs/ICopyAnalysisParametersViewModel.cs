using Dalsario.AnalysisLibrary.Interfaces;

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Dialogs
{
    /// <summary>
    /// View model of the analysis parameters part that copies the parameters of the selected target to other targets.
    /// </summary>
    public interface ICopyAnalysisParametersViewModel : IAnalysisParametersSubViewModel
    {
    }
}
