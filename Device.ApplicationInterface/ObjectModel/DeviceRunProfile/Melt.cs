using System.Collections.Generic;

namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// Run phase that changes the temperature in steps from a start to an end temperature and reads its
    /// acquisitions at each step.
    /// </summary>
    public class Melt : IRunPhase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Melt"/> class without acquisitions.
        /// </summary>
        public Melt()
        {
            this.Acquisitions = new List<Acquisition>();
        }

        /// <summary>
        /// Gets or sets the kind of melt.
        /// </summary>
        public MeltType MeltType { get; set; }

        /// <summary>
        /// Gets or sets the start temperature in °C.
        /// </summary>
        public double StartTemperature { get; set; }

        /// <summary>
        /// Gets or sets the end temperature in °C.
        /// </summary>
        public double EndTemperature { get; set; }

        /// <summary>
        /// Gets or sets the temperature change per step in °C.
        /// </summary>
        public double TemperatureDelta { get; set; }

        /// <summary>
        /// Gets or sets the hold time of each step in seconds.
        /// </summary>
        public int HoldFor { get; set; }

        /// <summary>
        /// Gets the acquisitions read at each step.
        /// </summary>
        public List<Acquisition> Acquisitions { get; private set; }
    }
}
