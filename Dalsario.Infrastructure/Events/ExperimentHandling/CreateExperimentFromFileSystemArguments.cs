namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using System.Collections.ObjectModel;
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// Payload of the <see cref="CreateExperimentFromFileSystemEvent"/>: the file and how the experiment is made from it.
    /// </summary>
    public class CreateExperimentFromFileSystemArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateExperimentFromFileSystemArguments"/> class.
        /// </summary>
        /// <param name="path">The path of the experiment or template file.</param>
        /// <param name="openExistingExperiment">A value indicating whether the file is opened as an existing experiment.</param>
        /// <param name="createExperimentFromExperiment">A value indicating whether a new experiment is made from the file (a template or another experiment).</param>
        public CreateExperimentFromFileSystemArguments(string path, bool openExistingExperiment, bool createExperimentFromExperiment)
        {
            this.Path = path;
            this.OpenExistingExperiment = openExistingExperiment;
            this.CreateExperimentFromExperiment = createExperimentFromExperiment;
        }

        /// <summary>
        /// Gets the path of the experiment or template file.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the file is opened as an existing experiment.
        /// </summary>
        public bool OpenExistingExperiment { get; private set; }

        /// <summary>
        /// Gets a value indicating whether a new experiment is made from the file (a template or another experiment).
        /// </summary>
        public bool CreateExperimentFromExperiment { get; private set; }

        /// <summary>
        /// Gets or sets the kits selected for the new experiment, or <c>null</c>.
        /// </summary>
        public ObservableCollection<RalsatraKitLot> SelectedRalsatraKits { get; set; }
    }
}
