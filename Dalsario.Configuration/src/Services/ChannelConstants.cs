namespace Dalsario.Configuration.Services
{
    /// <summary>
    /// Names the channel controller compares channels with.
    /// </summary>
    public static class ChannelConstants
    {
        /// <summary>
        /// The name of the green system channel.
        /// </summary>
        public const string GreenChannelName = "Green";

        /// <summary>
        /// The name of the system channel read for high resolution melts, which goes with the
        /// green channel ("HRM or green").
        /// </summary>
        public const string HrmOrGreenChannelName = "HRM";

        /// <summary>
        /// Appended to the name of a channel that comes from an experiment and bears the name of a
        /// system or custom channel it differs from.
        /// </summary>
        public const string ExperimentChannelSuffix = " (experiment)";
    }
}
