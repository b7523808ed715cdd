namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Imports a run file of the cycler's own software (Rotor-Gene, *.rex) as an experiment.
    /// </summary>
    public interface IRotorGeneImportService
    {
        /// <summary>
        /// Reads a run file into a new experiment: run profile, samples, measured fluorescence
        /// and, through the plug-ins that support it, the analyses.
        /// </summary>
        /// <param name="path">The path of the run file.</param>
        /// <returns>The experiment.</returns>
        Experiment ImportRotorgeneFile(string path);
    }
}
