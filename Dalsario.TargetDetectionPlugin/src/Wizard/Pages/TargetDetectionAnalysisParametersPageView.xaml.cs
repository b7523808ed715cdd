namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using Ralsatra.ApplicationFramework.Presentation.MVVM;
	using System.Windows.Controls;
	using Ralsatra.Theme.Controls;

    /// <summary>
    /// Interaction logic for TargetDetectionAnalysisParametersPageView.xaml
    /// </summary>
    [SuppressMessage("Rule", "PermanentSuppressError")]
    [Dalsario.TargetDetectionPlugin.Common.CustomAttributes.RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Example", ApprovedOn = "2016-02-10")]
    public partial class TargetDetectionAnalysisParametersPageView : MitavikViewBase, ITargetDetectionAnalysisParametersPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionAnalysisParametersPageView"/> class.
        /// </summary>
        public TargetDetectionAnalysisParametersPageView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Event TargetDetectionAnalysisParametersPageView_OnLoaded
        /// </summary> sets the focus to Target ComboBox
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void TargetDetectionAnalysisParametersPageView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Puts keyboard focus on the target combo box once the view has loaded, so the user
            // can pick a target without clicking first.
            this.SelectTargetComboBox.Focus();
        }
    }
}
