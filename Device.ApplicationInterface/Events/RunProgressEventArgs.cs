using System;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Arguments of the event raised when a run has completed a step.
    /// </summary>
    public class RunProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunProgressEventArgs"/> class.
        /// </summary>
        /// <param name="indexOfCompletedPhase">Index of the run phase the completed step belongs to.</param>
        /// <param name="indexOfCompletedCycle">Index of the cycle the completed step belongs to.</param>
        /// <param name="indexOfCompletedStep">Index of the completed step.</param>
        public RunProgressEventArgs(int indexOfCompletedPhase, int indexOfCompletedCycle, int indexOfCompletedStep)
        {
            this.IndexOfCompletedPhase = indexOfCompletedPhase;
            this.IndexOfCompletedCycle = indexOfCompletedCycle;
            this.IndexOfCompletedStep = indexOfCompletedStep;
        }

        /// <summary>
        /// Gets the index of the run phase the completed step belongs to.
        /// </summary>
        public int IndexOfCompletedPhase { get; private set; }

        /// <summary>
        /// Gets the index of the cycle the completed step belongs to.
        /// </summary>
        public int IndexOfCompletedCycle { get; private set; }

        /// <summary>
        /// Gets the index of the completed step.
        /// </summary>
        public int IndexOfCompletedStep { get; private set; }
    }
}
