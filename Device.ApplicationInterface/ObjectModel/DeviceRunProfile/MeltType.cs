namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// Kind of a melt phase.
    /// </summary>
    /// <remarks>
    /// <see cref="PreRun"/>, <see cref="PostRun"/>, <see cref="Negative"/> and <see cref="Both"/> give the
    /// direction of the melt and whether the source stays on; the numbered types carry the application's
    /// own melt type through and melt upwards like <see cref="PreRun"/>.
    /// </remarks>
    public enum MeltType
    {
        /// <summary>
        /// No melt type; used by steps that are not part of a melt.
        /// </summary>
        NotApplicable = 0,

        /// <summary>
        /// Upward melt before the run.
        /// </summary>
        PreRun,

        /// <summary>
        /// Upward melt after the run; the source stays on between the readings.
        /// </summary>
        PostRun,

        /// <summary>
        /// Downward melt.
        /// </summary>
        Negative,

        /// <summary>
        /// Downward melt after the run; the source stays on between the readings.
        /// </summary>
        Both,

        /// <summary>
        /// Application melt type one.
        /// </summary>
        One,

        /// <summary>
        /// Application melt type two.
        /// </summary>
        Two,

        /// <summary>
        /// Application melt type three.
        /// </summary>
        Three,

        /// <summary>
        /// Application melt type four.
        /// </summary>
        Four,

        /// <summary>
        /// Application melt type five.
        /// </summary>
        Five
    }
}
