/*
 * Code-behind for the add-target dialog. It loads the XAML layout and, once the view has loaded,
 * gives keyboard focus to the dialog's Cancel button.
 */
namespace Dalsario.Process.Dialogs.SampleEditor
{
    using System.Windows;

    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    /// <summary>
    /// Interaction logic for AddTargetView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Reviewer", ApprovedOn = "2016-02-10")]
    public partial class AddTargetView : IAddTargetView
    {
        #region constructors

        /// <summary>
        /// Default ctor
        /// </summary>
        public AddTargetView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region methods

        private void AddTargetView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The Loaded event fires after the visual tree exists, so the Cancel button can take
            // focus at this point.
            btnCancel.Focus();
        }

        #endregion
    }
}
