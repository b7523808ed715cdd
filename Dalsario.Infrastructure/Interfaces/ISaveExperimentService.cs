namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Saves experiments to files.
    /// </summary>
    public interface ISaveExperimentService
    {
        /// <summary>
        /// Saves an experiment.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <param name="path">The path to save to.</param>
        void SaveExperimentToFileSystem(Experiment experiment, string path);

        /// <summary>
        /// Saves an experiment.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <param name="path">The path to save to.</param>
        /// <param name="callingFromBackgroundTask">If set to <c>true</c>, the save runs in a background task.</param>
        void SaveExperimentToFileSystem(Experiment experiment, string path, bool callingFromBackgroundTask);

        /// <summary>
        /// Saves an experiment as a template.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <param name="path">The path to save to.</param>
        void SaveExperimentAsTemplateToFileSystem(Experiment experiment, string path);

        /// <summary>
        /// Checks that the directory of a file exists.
        /// </summary>
        /// <param name="filePath">The path of the file.</param>
        /// <param name="savingMethod">The name of the saving method, for the message.</param>
        void ValidateDirectoryExists(string filePath, string savingMethod);
    }
}
