using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view of the HRM analysis parameters (<see cref="HRMPluginAnalysisParametersViewModel"/>).
    /// </summary>
    public interface IHRMPluginAnalysisParametersView : IView
    {
    }
}
