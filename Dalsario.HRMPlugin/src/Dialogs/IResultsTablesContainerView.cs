using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The view holding the HRM results tables (<see cref="ResultsTablesContainerViewModel"/>).
    /// </summary>
    public interface IResultsTablesContainerView : IView
    {
    }
}
