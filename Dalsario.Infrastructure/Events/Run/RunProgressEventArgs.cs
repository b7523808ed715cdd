namespace Dalsario.Infrastructure.Events.Run
{
    /// <summary>
    /// Payload of the <see cref="RunProgressEvent"/>: the last completed phase, cycle and step.
    /// </summary>
    public class RunProgressEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunProgressEventArgs"/> class.
        /// </summary>
        /// <param name="indexOfCompletedPhase">The index of the completed phase.</param>
        /// <param name="indexOfCompletedCycle">The index of the completed cycle.</param>
        /// <param name="indexOfCompletedStep">The index of the completed step.</param>
        public RunProgressEventArgs(int indexOfCompletedPhase, int indexOfCompletedCycle, int indexOfCompletedStep)
        {
            this.IndexOfCompletedPhase = indexOfCompletedPhase;
            this.IndexOfCompletedCycle = indexOfCompletedCycle;
            this.IndexOfCompletedStep = indexOfCompletedStep;
        }

        /// <summary>
        /// Gets the index of the completed phase.
        /// </summary>
        public int IndexOfCompletedPhase { get; private set; }

        /// <summary>
        /// Gets the index of the completed cycle.
        /// </summary>
        public int IndexOfCompletedCycle { get; private set; }

        /// <summary>
        /// Gets the index of the completed step.
        /// </summary>
        public int IndexOfCompletedStep { get; private set; }
    }
}
