using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// The container of the HRM results tables.
    /// </summary>
    public interface IResultsTablesContainerViewModel : IViewModel
    {
        /// <summary>
        /// Gets the results table shown (the genotypes per tube).
        /// </summary>
        IViewModel SelectedViewModel { get; }
    }
}
