namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// A fluorescence acquisition of a run step: which channel is read with which gain settings.
    /// Acquisitions are compared by reference, so each one can be a dictionary key of its own.
    /// </summary>
    public class Acquisition
    {
        /// <summary>
        /// Gets or sets the id of the acquisition point in the application's run profile.
        /// </summary>
        public string AcquisitionPointID { get; set; }

        /// <summary>
        /// Gets or sets the name of the acquisition.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the channel that is read.
        /// </summary>
        public Channel Channel { get; set; }

        /// <summary>
        /// Gets or sets the gain settings.
        /// </summary>
        public AbstractGainSettings GainSettings { get; set; }
    }
}
