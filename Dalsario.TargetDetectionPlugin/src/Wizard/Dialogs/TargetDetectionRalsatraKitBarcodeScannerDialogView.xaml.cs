namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Ralsatra Kit barcode scanner data input dialog.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miller", ApprovedOn = "2016-02-10")]
    public partial class TargetDetectionRalsatraKitBarcodeScannerDialogView : MitavikViewBase, ITargetDetectionRalsatraKitBarcodeScannerDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionRalsatraKitBarcodeScannerDialogView"/> class.
        /// </summary>
        public TargetDetectionRalsatraKitBarcodeScannerDialogView()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Focuses the kit barcode text box.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void FocusKitBarcodeTextBox(object sender, RoutedEventArgs e)
        {
            // Runs when the dialog frame loads, so a scanner can type straight into the barcode
            // box without a click first.
            BarcodeDigitsNumericTextBox.Focus();
        }

        /// <summary>
        /// Handles the PreviewTextInput event of the FixedDigitsNumericTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TextCompositionEventArgs"/> instance containing the event data.</param>
        private void FixedDigitsNumericTextBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Allow only whole numbers.
            if (!Regex.IsMatch(e.Text, "^[0-9]+$"))
            {
                // Marking the input handled drops it, so any text with a non-digit never reaches
                // the text box. Pasted text does not go through this event.
                e.Handled = true;
            }
        }
        #endregion
    }
}
