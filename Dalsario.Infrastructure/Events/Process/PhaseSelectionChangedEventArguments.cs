namespace Dalsario.Infrastructure.Events.Process
{
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Payload of the <see cref="PhaseSelectionChangedEvent"/>: the run phase selected.
    /// </summary>
    public class PhaseSelectionChangedEventArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PhaseSelectionChangedEventArguments"/> class.
        /// </summary>
        /// <param name="runPhase">The run phase selected, or <c>null</c>.</param>
        public PhaseSelectionChangedEventArguments(IRunPhase runPhase)
        {
            this.RunPhase = runPhase;
        }

        /// <summary>
        /// Gets the run phase selected, or <c>null</c>.
        /// </summary>
        public IRunPhase RunPhase { get; private set; }
    }
}
