using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view of the drawer beside the HRM analysis (<see cref="AnalysisScreenDrawerViewModel"/>).
    /// </summary>
    public interface IAnalysisScreenDrawerView : IView
    {
    }
}
