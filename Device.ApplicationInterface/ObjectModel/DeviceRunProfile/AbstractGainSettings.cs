namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// Base of the gain settings of an acquisition.
    /// </summary>
    public abstract class AbstractGainSettings
    {
        /// <summary>
        /// Gets or sets how the gain is determined.
        /// </summary>
        public GainMethod GainMethod { get; set; }
    }
}
