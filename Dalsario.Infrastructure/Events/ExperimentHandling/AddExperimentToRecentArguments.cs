namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    /// <summary>
    /// Payload of the <see cref="AddExperimentToRecentEvent"/>: the file to add to the recent files.
    /// </summary>
    public class AddExperimentToRecentArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddExperimentToRecentArguments"/> class.
        /// </summary>
        /// <param name="filePath">The path of the experiment file.</param>
        public AddExperimentToRecentArguments(string filePath)
        {
            this.FilePath = filePath;
        }

        /// <summary>
        /// Gets the path of the experiment file.
        /// </summary>
        public string FilePath { get; private set; }
    }
}
