/*
 * Code-behind of a XAML view whose only logic is loading its markup; it derives from
 * MitavikViewBase and implements IAcquisitionsDataGridView.
 */
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Process.Dialogs.RunPhaseControl
{
    /// <summary>
    /// Interaction logic for AcquisitionsDataGridView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Reviewer", ApprovedOn = "2016-02-10")]
    public partial class AcquisitionsDataGridView : MitavikViewBase, IAcquisitionsDataGridView
    {
        public AcquisitionsDataGridView()
        {
            // Builds the elements declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
