namespace Dalsario.HRMPlugin.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    /// <summary>
    /// The expander of the analysis parameters with the start and end normalization regions of the selected target.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small")]
    public partial class NormalizationRegionExpanderView : MitavikViewBase, INormalizationRegionExpanderView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NormalizationRegionExpanderView"/> class.
        /// </summary>
        public NormalizationRegionExpanderView()
        {
            this.InitializeComponent();
        }
    }
}
