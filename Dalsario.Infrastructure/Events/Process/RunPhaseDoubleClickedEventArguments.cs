namespace Dalsario.Infrastructure.Events.Process
{
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    /// <summary>
    /// Payload of the <see cref="RunPhaseDoubleClickedEvent"/>: the run phase double-clicked.
    /// </summary>
    public class RunPhaseDoubleClickedEventArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunPhaseDoubleClickedEventArguments"/> class.
        /// </summary>
        /// <param name="runPhase">The run phase double-clicked.</param>
        public RunPhaseDoubleClickedEventArguments(IRunPhaseViewModel runPhase)
        {
            this.RunPhase = runPhase;
        }

        /// <summary>
        /// Gets the run phase double-clicked.
        /// </summary>
        public IRunPhaseViewModel RunPhase { get; private set; }
    }
}
