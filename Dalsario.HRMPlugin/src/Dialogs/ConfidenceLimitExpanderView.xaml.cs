namespace Dalsario.HRMPlugin.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    /// <summary>
    /// The expander of the analysis parameters with the confidence limit of the selected target.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small")]
    public partial class ConfidenceLimitExpanderView : MitavikViewBase, IConfidenceLimitExpanderView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfidenceLimitExpanderView"/> class.
        /// </summary>
        public ConfidenceLimitExpanderView()
        {
            this.InitializeComponent();
        }
    }
}
