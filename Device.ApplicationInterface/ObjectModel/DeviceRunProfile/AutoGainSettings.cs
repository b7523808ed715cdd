namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// Gain settings of a cycling acquisition whose gain is found by autogain.
    /// </summary>
    public class AutoGainSettings : AbstractGainSettings
    {
        /// <summary>
        /// Gets or sets the lowest wanted fluorescence.
        /// </summary>
        public double? MinFluorescence { get; set; }

        /// <summary>
        /// Gets or sets the highest wanted fluorescence.
        /// </summary>
        public double? MaxFluorescence { get; set; }

        /// <summary>
        /// Gets or sets the lowest gain to try.
        /// </summary>
        public double? MinGain { get; set; }

        /// <summary>
        /// Gets or sets the highest gain to try.
        /// </summary>
        public double? MaxGain { get; set; }
    }
}
