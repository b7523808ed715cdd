namespace Device.ApplicationInterface.ObjectModel.DeviceRunProfile
{
    /// <summary>
    /// How the gain of an acquisition is determined. The values are those of the application model's
    /// gain method (none 0, auto 1, fixed 2), so a value can be cast from one to the other.
    /// </summary>
    public enum GainMethod
    {
        /// <summary>
        /// No gain method set.
        /// </summary>
        None = 0,

        /// <summary>
        /// The gain is found by an autogain step.
        /// </summary>
        Auto = 1,

        /// <summary>
        /// The gain is a fixed value.
        /// </summary>
        Fixed = 2
    }
}
