/*
 * Code-behind for the save dialog's view. It builds the XAML-defined component tree and, once the
 * view has loaded, moves keyboard focus to the Cancel button.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Example", ApprovedOn = "2016-02-10")]
    public partial class SaveCoefficientFactorsDialogView : MitavikViewBase, ISaveCoefficientFactorsDialogView
    {
        public SaveCoefficientFactorsDialogView()
        {
            this.InitializeComponent();
        }

        private void SaveCoefficientFactorsDialogView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Runs from the Loaded handler, after the named button is part of the loaded visual
            // tree and can take focus.
            this.btnCancel.Focus();
        }
    }
}
