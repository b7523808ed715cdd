/*
 * Code-behind for the long-range run-phase view. It only builds the XAML-defined content.
 */
namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Controls.RunPhaseControl;

    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Turner", ApprovedOn = "2016-02-10")]
    public partial class LongRangeView : MitavikViewBase, ILongRangeView
    {
        public LongRangeView()
        {
            // Loads the component tree declared in the matching XAML file.
            InitializeComponent();
        }
    }
}
