namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// State of the cycler as the device controller reports it.
    /// </summary>
    public enum DeviceState
    {
        /// <summary>
        /// The cycler is connected but not ready to run.
        /// </summary>
        NotReady = 0,

        /// <summary>
        /// No cycler is connected.
        /// </summary>
        Offline,

        /// <summary>
        /// The cycler is ready to start a run.
        /// </summary>
        Ready,

        /// <summary>
        /// The cycler executes a run.
        /// </summary>
        Running,

        /// <summary>
        /// The cycler is in an error state.
        /// </summary>
        Error
    }
}
