namespace Dalsario.ExternalInterfaces.Interfaces
{
    using System.Collections.Generic;
    using System.Windows;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// The dialog in which the user maps the pages of a sample file to the acquisitions of the
    /// experiment.
    /// </summary>
    public interface IImportSmpFileDetailsViewModel : IViewModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether the check box "keep the targets" is shown.
        /// </summary>
        bool IsTargetsCheckboxVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the targets of the experiment are kept (all
        /// pages are then imported for the samples only).
        /// </summary>
        bool SkipTargetsModification { get; set; }

        /// <summary>
        /// Gets the mapping the user chose: per acquisition point, the pages imported.
        /// </summary>
        IList<SmpFileImportDefinition> SmpFileMapping { get; }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="selectedPath">The path of the file.</param>
        /// <param name="smpFile">The file.</param>
        /// <param name="acquisitionInformations">The acquisitions of the experiment (of one tube).</param>
        /// <param name="title">The title of the dialog.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> if the user confirmed the mapping.</returns>
        MessageBoxResult ShowDialog(string selectedPath, RotorGeneImportedFile smpFile, List<AcquisitionInformation> acquisitionInformations, string title);
    }
}
