using System;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Arguments of the event raised when the fluorescence of all tubes has been read for an acquisition.
    /// </summary>
    public class FluorescenceDataAcquiredEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FluorescenceDataAcquiredEventArgs"/> class,
        /// time-stamped now.
        /// </summary>
        /// <param name="acquisition">The acquisition the data was read for.</param>
        /// <param name="fluorescenceData">The fluorescence, one value per tube in tube order.</param>
        public FluorescenceDataAcquiredEventArgs(Acquisition acquisition, double[] fluorescenceData)
        {
            this.Acquisition = acquisition;
            this.FluorescenceData = fluorescenceData;
            this.Timestamp = DateTime.Now;
        }

        /// <summary>
        /// Gets the acquisition the data was read for.
        /// </summary>
        public Acquisition Acquisition { get; private set; }

        /// <summary>
        /// Gets the fluorescence, one value per tube in tube order.
        /// </summary>
        public double[] FluorescenceData { get; private set; }

        /// <summary>
        /// Gets the time the data was read.
        /// </summary>
        public DateTime Timestamp { get; private set; }
    }
}
