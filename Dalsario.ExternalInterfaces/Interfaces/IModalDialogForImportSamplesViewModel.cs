namespace Dalsario.ExternalInterfaces.Interfaces
{
    using System.Windows;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// A dialog that imports samples into the experiment; the import samples dialog offers one
    /// button per such dialog.
    /// </summary>
    public interface IModalDialogForImportSamplesViewModel : IViewModel
    {
        /// <summary>
        /// Gets the icon of the dialog's button.
        /// </summary>
        string ImportIconPath { get; }

        /// <summary>
        /// Gets the name shown on the dialog's button.
        /// </summary>
        string ShowName { get; }

        /// <summary>
        /// Shows the dialog and imports what the user chooses.
        /// </summary>
        /// <returns><see cref="MessageBoxResult.OK"/> if samples were imported.</returns>
        MessageBoxResult ShowDialog();
    }
}
