namespace Dalsario.Infrastructure.Events.Process
{
    /// <summary>
    /// Payload of the <see cref="RunPhasePositionChangedEvent"/>: the run phase moved and its old and new position.
    /// </summary>
    public class RunPhasePositionChangedArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunPhasePositionChangedArguments"/> class.
        /// </summary>
        /// <param name="runPhase">The view model of the run phase moved.</param>
        /// <param name="oldPosition">The old position.</param>
        /// <param name="newPosition">The new position.</param>
        public RunPhasePositionChangedArguments(object runPhase, int oldPosition, int newPosition)
        {
            this.RunPhase = runPhase;
            this.OldPosition = oldPosition;
            this.NewPosition = newPosition;
        }

        /// <summary>
        /// Gets the view model of the run phase moved.
        /// </summary>
        public object RunPhase { get; private set; }

        /// <summary>
        /// Gets the old position.
        /// </summary>
        public int OldPosition { get; private set; }

        /// <summary>
        /// Gets the new position.
        /// </summary>
        public int NewPosition { get; private set; }
    }
}
