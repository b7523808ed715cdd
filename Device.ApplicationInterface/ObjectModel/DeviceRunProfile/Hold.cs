namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// Run phase that holds one temperature for a time.
    /// </summary>
    public class Hold : IRunPhase
    {
        /// <summary>
        /// Gets or sets the temperature in °C.
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// Gets or sets the hold time in seconds.
        /// </summary>
        public int Duration { get; set; }
    }
}
