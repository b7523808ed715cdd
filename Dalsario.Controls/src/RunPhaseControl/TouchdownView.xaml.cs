/*
 * Code-behind for the touchdown view in the run phase controls, derived from MitavikViewBase and
 * implementing ITouchdownView; its constructor only loads the view's XAML markup.
 */
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using ExcludeFromCodeCoverageAttribute = Dalsario.TargetDetectionPlugin.Common.CustomAttributes.RalsatraExcludeFromCodeCoverageAttribute;

namespace Dalsario.Controls.RunPhaseControl
{
    [ExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "John Sample", ApprovedOn = "2016-02-10")]
    public partial class TouchdownView : MitavikViewBase, ITouchdownView
    {

        public TouchdownView()
        {
            // Builds the element tree declared in the XAML, so named elements exist only after
            // this call.
            InitializeComponent();
        }
    }
}
