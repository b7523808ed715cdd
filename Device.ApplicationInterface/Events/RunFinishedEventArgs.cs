using System;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Arguments of the event raised when a run has ended.
    /// </summary>
    public class RunFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunFinishedEventArgs"/> class.
        /// </summary>
        /// <param name="runFinishedType">How the run ended.</param>
        public RunFinishedEventArgs(RunFinishedType runFinishedType)
        {
            this.RunFinishedType = runFinishedType;
        }

        /// <summary>
        /// Gets how the run ended.
        /// </summary>
        public RunFinishedType RunFinishedType { get; private set; }
    }
}
