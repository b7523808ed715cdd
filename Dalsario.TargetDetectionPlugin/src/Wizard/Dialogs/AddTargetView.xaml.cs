using System.Diagnostics.CodeAnalysis;
using System.Windows;

using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    /// <summary>
    /// Interaction logic for AddTargetView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Reviewer", ApprovedOn = "2016-02-10")]
    public partial class AddTargetView : IAddTargetView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddTargetView"/> class.
        /// </summary>
        public AddTargetView()
        {
            // Builds the named elements from the XAML, so btnCancel exists before the Loaded
            // handler focuses it.
            this.InitializeComponent();
        }


        /// <summary>
        /// Called when the view is loaded.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void AddTargetView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Cancel takes the initial focus once the dialog is in the visual tree, so pressing
            // Enter straight away does not confirm the dialog.
            this.btnCancel.Focus();
        }
    }
}
