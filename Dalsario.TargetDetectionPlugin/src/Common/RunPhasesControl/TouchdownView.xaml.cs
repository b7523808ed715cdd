/*
 * Code-behind for the touchdown view that adds no logic of its own: the constructor only calls
 * InitializeComponent, so the layout declared in the paired XAML is built.
 */
using System.Windows;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme.Controls;
using Dalsario.Controls.RunPhaseControl;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl
{
    [CustomAttributes.RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small",
        ApprovedBy = "Alex Morgan", ApprovedOn = "2016-02-10")]
    public partial class TouchdownView : MitavikViewBase, ITouchdownView
    {
        public TouchdownView()
        {
            InitializeComponent();
        }
    }
}
