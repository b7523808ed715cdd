namespace Dalsario.Process.Dialogs.RalsatraKits
{
    using System.Windows;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// The contract of the view <see cref="AddRalsatraKitView"/>.
    /// </summary>
    public interface IAddRalsatraKitView : IView
    {
    }

    /// <summary>
    /// The contract of the view <see cref="RalsatraKitSelectionView"/>.
    /// </summary>
    public interface IRalsatraKitSelectionView : IView
    {
    }

    /// <summary>
    /// The contract of the view <see cref="RalsatraKitSelectionListView"/>.
    /// </summary>
    public interface IRalsatraKitSelectionListView : IView
    {
    }

    /// <summary>
    /// The contract of the view <see cref="RalsatraKitBarcodeScannerDialogView"/>.
    /// </summary>
    public interface IRalsatraKitBarcodeScannerDialogView : IView
    {
    }

    /// <summary>
    /// The contract of the dialog reading a kit lot from its barcode.
    /// </summary>
    public interface IRalsatraKitBarcodeScannerDialogViewModel : IViewModel
    {
        /// <summary>
        /// Gets the kit lot read, or <c>null</c> while the barcode names no kit of the catalogue.
        /// </summary>
        RalsatraKitLot ScannedKitLot { get; }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns><see cref="MessageBoxResult.OK"/> if a kit lot was read.</returns>
        MessageBoxResult ShowDialog();
    }
}
