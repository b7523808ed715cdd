namespace Dalsario.Infrastructure.Events.ExperimentHandling
{
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Payload of the <see cref="ExperimentClosingEvent"/>: the experiment being closed.
    /// </summary>
    public class ExperimentClosingEventArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentClosingEventArguments"/> class.
        /// </summary>
        /// <param name="experiment">The experiment being closed.</param>
        public ExperimentClosingEventArguments(Experiment experiment)
        {
            this.Experiment = experiment;
        }

        /// <summary>
        /// Gets the experiment being closed.
        /// </summary>
        public Experiment Experiment { get; private set; }
    }
}
