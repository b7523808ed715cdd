namespace Dalsario.Infrastructure.Events.Process
{
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Payload of the <see cref="RunPhaseDropEvent"/>: the kind of run phase dropped and where.
    /// </summary>
    public class RunPhaseDropArguments
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunPhaseDropArguments"/> class.
        /// </summary>
        /// <param name="index">The position the phase is dropped at.</param>
        /// <param name="runPhaseType">The kind of run phase.</param>
        public RunPhaseDropArguments(int index, RunPhaseTypes runPhaseType)
        {
            this.Index = index;
            this.RunPhaseType = runPhaseType;
        }

        /// <summary>
        /// Gets the position the phase is dropped at.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// Gets the kind of run phase.
        /// </summary>
        public RunPhaseTypes RunPhaseType { get; private set; }
    }
}
