using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.GeneExpressionPlugin.Common.CopyAnalysisParameters.Dialogs
{
    /// <summary>
    /// View that copies analysis parameters between targets.
    /// </summary>
    public interface ICopyAnalysisParametersView : IView
    {
    }
}
