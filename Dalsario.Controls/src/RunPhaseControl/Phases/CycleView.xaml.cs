using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary> A Cycle step view. </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Example", ApprovedOn = "2016-02-10")]
    public partial class CycleView : MitavikViewBase, ICycleView
    {
        /// <summary> Initializes a new instance of the Dalsario.Controls.RunPhaseControl.Phases.CycleView class. </summary>
        public CycleView()
        {
            // Loads the XAML-declared content: the views of the cycle's temperature steps.
            InitializeComponent();
        }
    }
}
