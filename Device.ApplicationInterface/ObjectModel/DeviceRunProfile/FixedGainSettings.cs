namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// Gain settings of an acquisition with a fixed gain.
    /// </summary>
    public class FixedGainSettings : AbstractGainSettings
    {
        /// <summary>
        /// Gets or sets the gain.
        /// </summary>
        public double GainValue { get; set; }
    }
}
