namespace Dalsario.Infrastructure.Interfaces
{
    /// <summary>
    /// View model of the modal dialog that shows a wizard of a plug-in.
    /// </summary>
    public interface IModalDialogForWizardsViewModel
    {
        /// <summary>
        /// Shows the wizard.
        /// </summary>
        void ShowDialog();
    }
}
