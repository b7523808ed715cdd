using System.Collections.Generic;

namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// One temperature step of a <see cref="Cycling"/> phase, repeated in every cycle.
    /// </summary>
    public class CycleStep
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CycleStep"/> class without acquisitions.
        /// </summary>
        public CycleStep()
        {
            this.Acquisitions = new List<Acquisition>();
        }

        /// <summary>
        /// Gets or sets the temperature in °C.
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// Gets or sets the hold time in seconds.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Gets or sets the number of cycles over which the temperature changes (touchdown).
        /// </summary>
        public int TouchdownCycleAmount { get; set; }

        /// <summary>
        /// Gets or sets the temperature change per cycle in °C (touchdown).
        /// </summary>
        public double TouchdownTemperatureDelta { get; set; }

        /// <summary>
        /// Gets or sets the number of cycles over which the hold time changes (long range).
        /// </summary>
        public int LongRangeCycleAmount { get; set; }

        /// <summary>
        /// Gets or sets the hold time change per cycle in seconds (long range).
        /// </summary>
        public double LongRangeDurationDelta { get; set; }

        /// <summary>
        /// Gets the acquisitions read at the end of the step.
        /// </summary>
        public List<Acquisition> Acquisitions { get; private set; }
    }
}
