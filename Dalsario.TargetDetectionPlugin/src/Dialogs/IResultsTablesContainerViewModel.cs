using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>
    /// View model holding the results tables of a target detection analysis.
    /// </summary>
    public interface IResultsTablesContainerViewModel : IViewModel
    {
        /// <summary>
        /// Gets the view model of the selected results table.
        /// </summary>
        IViewModel SelectedViewModel { get; }

        /// <summary>
        /// Gets or sets the analysis controller whose results the tables show; set before Prepare.
        /// </summary>
        Controller.ITargetDetectionAnalysisController TargetDetectionAnalysisController { get; set; }
    }
}
