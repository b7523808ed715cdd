using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Wizard.Dialogs
{
    /// <summary>
    /// View of the add-target dialog.
    /// </summary>
    public interface IAddTargetView : IView
    {
    }

    /// <summary>
    /// View of the kit barcode scanner dialog.
    /// </summary>
    public interface ITargetDetectionRalsatraKitBarcodeScannerDialogView : IView
    {
    }
}
