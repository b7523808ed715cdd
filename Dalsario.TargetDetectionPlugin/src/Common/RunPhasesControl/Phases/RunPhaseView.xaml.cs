/*
 * Code-behind for the run phase view, which holds no state or handlers of its own and only builds
 * the layout declared in its XAML.
 */
namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    using System.Windows;
    using System.Windows.Controls;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Events;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Controls.RunPhaseControl.Phases;

    /// <summary>
    /// Interaction logic for RunPhaseView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Hale", ApprovedOn = "2016-02-10")]
    public partial class RunPhaseView : MitavikViewBase, IRunPhaseView
    {
        #region Constructor

        public RunPhaseView()
        {
            // Creates the XAML-defined elements; named parts are unavailable until this call
            // returns.
            InitializeComponent();
        }
        #endregion Constructor
    }
}
