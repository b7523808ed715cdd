/*
 * Only KitBarcode can be set; the product number, expiry date, lot number and matching kit are
 * read-only results.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Kits;
using System.Windows;

namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    public interface ITargetDetectionRalsatraKitBarcodeScannerDialogViewModel : IViewModel
    {
        MessageBoxResult ShowDialog();

        string KitBarcode { get; set; }

        string ProductNumberOrXCatalogNumber { get; }

        System.DateTime? KitExpiryDate { get; }

        string LotNumber { get; }

        RalsatraKit MatchingRalsatraKit { get; }
    }
}
