using System;
using System.Collections.Generic;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Arguments of the event raised when the gains used for the acquisitions of a run are known.
    /// </summary>
    public class GainPerAcquisitionAcquiredEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GainPerAcquisitionAcquiredEventArgs"/> class.
        /// </summary>
        /// <param name="gainPerAcquisition">The gain used for each acquisition.</param>
        public GainPerAcquisitionAcquiredEventArgs(Dictionary<Acquisition, double> gainPerAcquisition)
        {
            this.GainPerAcquisition = gainPerAcquisition;
        }

        /// <summary>
        /// Gets the gain used for each acquisition.
        /// </summary>
        public Dictionary<Acquisition, double> GainPerAcquisition { get; private set; }
    }
}
