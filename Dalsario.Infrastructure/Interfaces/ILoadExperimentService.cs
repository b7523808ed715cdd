namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Loads experiments from files.
    /// </summary>
    public interface ILoadExperimentService
    {
        /// <summary>
        /// Gets or sets the audit trail service that the loading writes to.
        /// </summary>
        IExperimentAuditTrailService ExperimentAuditTrailService { get; set; }

        /// <summary>
        /// Loads an experiment from a file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <param name="createExperimentFromExperiment">If set to <c>true</c>, the experiment is loaded as the start of a new one.</param>
        /// <returns>The experiment.</returns>
        Experiment LoadExperimentFromFileSystem(string path, bool createExperimentFromExperiment);
    }
}
