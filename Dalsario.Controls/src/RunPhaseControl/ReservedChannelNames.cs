namespace Dalsario.Controls.RunPhaseControl
{
    /// <summary>
    /// Names of the system channels that the acquisitions dialog treats specially: the HRM channel,
    /// which only a high resolution phase may acquire, and the green channel read for
    /// hybridization melts, which goes with it.
    /// </summary>
    public static class ReservedChannelNames
    {
        /// <summary>
        /// The name of the HRM channel.
        /// </summary>
        public const string HRM = "HRM";

        /// <summary>
        /// The name of the green channel of hybridization melts.
        /// </summary>
        public const string GreenHybrid = "Green";
    }
}
