namespace Dalsario.Infrastructure.Events.Run
{
    using System.Collections.Generic;
    using global::Device.ApplicationInterface.ObjectModel.DeviceRunProfile;

    /// <summary>
    /// Payload of the <see cref="GainPerAcquisitionAcquiredEvent"/>: the gains used for the acquisitions.
    /// </summary>
    public class GainPerAcquisitionAcquiredEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GainPerAcquisitionAcquiredEventArgs"/> class.
        /// </summary>
        /// <param name="gainPerAcquisition">The gain per acquisition of the cycler's run profile.</param>
        public GainPerAcquisitionAcquiredEventArgs(Dictionary<Acquisition, double> gainPerAcquisition)
        {
            this.GainPerAcquisition = gainPerAcquisition;
        }

        /// <summary>
        /// Gets the gain per acquisition of the cycler's run profile.
        /// </summary>
        public Dictionary<Acquisition, double> GainPerAcquisition { get; private set; }
    }
}
