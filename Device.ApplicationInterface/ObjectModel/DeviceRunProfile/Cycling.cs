using System.Collections.Generic;

namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// Run phase that repeats its cycle steps a number of times.
    /// </summary>
    public class Cycling : IRunPhase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Cycling"/> class without steps.
        /// </summary>
        public Cycling()
        {
            this.CycleSteps = new List<CycleStep>();
        }

        /// <summary>
        /// Gets or sets how many times the cycle runs.
        /// </summary>
        public int RepetitionCount { get; set; }

        /// <summary>
        /// Gets the steps of one cycle.
        /// </summary>
        public List<CycleStep> CycleSteps { get; private set; }
    }
}
