namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System.Collections.Generic;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Imports the sample values (names, types, concentrations) of a file of the cycler's own
    /// software into an experiment.
    /// </summary>
    public interface ISmpFileImportService
    {
        /// <summary>
        /// Reads the sample pages of a file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns>The file.</returns>
        SmpFile LoadSmpFile(string path);

        /// <summary>
        /// Imports the chosen pages of a file into the tubes of an experiment.
        /// </summary>
        /// <param name="smpFile">The file.</param>
        /// <param name="experiment">The experiment.</param>
        /// <param name="experimentController">The controller of the experiment.</param>
        /// <param name="importDefinitions">Per acquisition point, the pages imported.</param>
        /// <param name="skipTargetsModification">Whether the targets of the experiment are kept as they are.</param>
        void ImportSmpFileInformationIntoExperiment(SmpFile smpFile, Experiment experiment, IExperimentController experimentController, IList<SmpFileImportDefinition> importDefinitions, bool skipTargetsModification);
    }
}
