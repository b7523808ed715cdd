namespace Dalsario.Process.Dialogs.RalsatraKits
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Shows the dialog reading a kit lot from its barcode.
    /// </summary>
    public partial class RalsatraKitBarcodeScannerDialogView : MitavikViewBase, IRalsatraKitBarcodeScannerDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraKitBarcodeScannerDialogView"/> class.
        /// </summary>
        public RalsatraKitBarcodeScannerDialogView()
        {
            this.InitializeComponent();
        }
    }
}
