using System.Diagnostics.CodeAnalysis;
using System.Windows;

using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>
    /// Interaction logic for AnalysisSummaryTabView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Reviewer", ApprovedOn = "2016-02-10")]
    public partial class AnalysisSummaryTabView : IAnalysisSummaryTabView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisSummaryTabView"/> class.
        /// </summary>
        public AnalysisSummaryTabView()
        {
            // Builds the named elements from the XAML, so the wizard button exists before the
            // Loaded handler can focus it.
            this.InitializeComponent();
        }

        /// <summary>
        /// Called when [loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void AnalysisSummaryTabView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Focus is set on Loaded rather than in the constructor because an element can only
            // take keyboard focus once it is in the visual tree.
            this.TargetDetectionWizardButton.Focus();
        }
    }
}
