using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view of the HRM analysis page (<see cref="AnalysisViewModel"/>).
    /// </summary>
    public interface IAnalysisView : IView
    {
    }
}
