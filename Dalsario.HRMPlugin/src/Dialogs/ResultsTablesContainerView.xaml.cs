using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.HRMPlugin.Dialogs
{
    /// <summary>
    /// HRM Plugin Results Tables container View class.
    /// This View class has Tube and Result view.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miller", ApprovedOn = "2016-02-10")]
    public partial class ResultsTablesContainerView : IResultsTablesContainerView
    {
        public ResultsTablesContainerView()
        {
            InitializeComponent();
        }
    }
}
