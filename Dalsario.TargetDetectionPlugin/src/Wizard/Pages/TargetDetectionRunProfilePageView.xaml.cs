namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    /// <summary>
    /// Represents the view for the run profile page of the target detection wizard.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedOn = "2016-02-10", ApprovedBy = "Alex Sample")]
    public partial class TargetDetectionRunProfilePageView : MitavikViewBase, ITargetDetectionRunProfilePageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionRunProfilePageView"/> class.
        /// </summary>
        public TargetDetectionRunProfilePageView()
        {
            // Loads the markup layout and wires its named elements, such as
            // TemplateSelectionComboBox and AssayGroupingDataGrid; those fields stay null until
            // this call returns, so it must run before anything touches them.
            this.InitializeComponent();
        }
    }
}
