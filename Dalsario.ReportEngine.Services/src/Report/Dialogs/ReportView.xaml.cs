namespace Dalsario.Report.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the report step of the experiment: the kind of report and the command that creates it.
    /// </summary>
    public partial class ReportView : MitavikViewBase, IReportView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportView"/> class.
        /// </summary>
        public ReportView()
        {
            this.InitializeComponent();
        }
    }
}
