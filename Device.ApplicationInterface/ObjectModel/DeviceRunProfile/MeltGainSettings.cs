namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// Gain settings of a melt acquisition.
    /// </summary>
    public class MeltGainSettings : AbstractGainSettings
    {
        /// <summary>
        /// Gets or sets the fluorescence the melt autogain must stay below.
        /// </summary>
        public double? MaxFluorescence { get; set; }
    }
}
