namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    /// <summary>
    /// Payload of the <see cref="CreateExperimentFromRotorgeneFileSystemEvent"/>: the run file to import.
    /// </summary>
    public class CreateExperimentFromRotorgeneFileSystemEventArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateExperimentFromRotorgeneFileSystemEventArguments"/> class.
        /// </summary>
        /// <param name="path">The path of the run file.</param>
        public CreateExperimentFromRotorgeneFileSystemEventArguments(string path)
        {
            this.Path = path;
        }

        /// <summary>
        /// Gets the path of the run file.
        /// </summary>
        public string Path { get; private set; }
    }
}
