using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Common.CopyAnalysisParameters.Dialogs
{
    /// <summary>
    /// View that copies analysis parameters between targets.
    /// </summary>
    public interface ICopyAnalysisParametersView : IView
    {
    }
}
