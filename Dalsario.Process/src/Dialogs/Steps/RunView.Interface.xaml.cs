namespace Dalsario.Process.Dialogs.Steps
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using System.Windows.Controls;

    /// <summary>
    /// Responsibility: Handle UI display of 'Run'
    /// </summary>
    [RalsatraExcludeFromCodeCoverage(
        justification: "UI: advantage of unit tests compared to efforts is too small",
        ApprovedBy = "Alex Sample",
        ApprovedOn = "2016-02-10")]
    public partial class RunView : MitavikViewBase, IRunView
    {
        #region C'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="RunView"/> class.
        /// </summary>
        public RunView()
        {
            // Loads the markup in RunView.xaml; named elements such as btnHideTabToggle and
            // AutogainView stay null until this call returns, so any code using them must run
            // after it.
            this.InitializeComponent();
        }

        #endregion
    }
}
