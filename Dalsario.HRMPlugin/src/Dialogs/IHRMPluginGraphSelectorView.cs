using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view of an HRM graph: raw or normalized melt curves (<see cref="HRMPluginGraphSelectorViewModel"/>).
    /// </summary>
    public interface IHRMPluginGraphSelectorView : IView
    {
    }
}
