namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Payload of the <see cref="ImportPropertyToExperimentSuccessfulEvent"/>: the experiment the data were imported from.
    /// </summary>
    public class ImportPropertyToExperimentArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportPropertyToExperimentArguments"/> class.
        /// </summary>
        /// <param name="experiment">The experiment the data were imported from.</param>
        public ImportPropertyToExperimentArguments(Experiment experiment)
        {
            this.Experiment = experiment;
        }

        /// <summary>
        /// Gets the experiment the data were imported from.
        /// </summary>
        public Experiment Experiment { get; private set; }
    }
}
