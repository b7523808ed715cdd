using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view of the difference plot (<see cref="DifferencePlotViewModel"/>).
    /// </summary>
    public interface IDifferencePlotView : IView
    {
    }
}
