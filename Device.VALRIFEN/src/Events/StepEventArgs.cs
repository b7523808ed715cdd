using System;
using Device.VALRIFEN.Steps;

namespace Device.VALRIFEN.Events
{
    /// <summary>
    /// Event arguments naming the step an event is about.
    /// </summary>
    public class StepEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StepEventArgs"/> class.
        /// </summary>
        /// <param name="step">The step.</param>
        public StepEventArgs(Step step)
        {
            this.Step = step;
        }

        /// <summary>
        /// Gets the step.
        /// </summary>
        public Step Step { get; private set; }
    }
}
