/*
 * Declares a view-model contract whose single member shows the about dialog.
 */
namespace Dalsario.Dialogs.AboutDialog
{
    public interface IAboutDialogViewModel
    {
        void Show();
    }
}
