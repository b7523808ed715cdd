namespace Device.VALRIFEN.Configuration
{
    /// <summary>
    /// The default calibration position of a rotor, used for a cycler that has none stored.
    /// </summary>
    public class RotorCalibration
    {
        /// <summary>
        /// Gets or sets the number of wells of the rotor.
        /// </summary>
        public int RotorSize { get; set; }

        /// <summary>
        /// Gets or sets the calibration position.
        /// </summary>
        public int Position { get; set; }
    }
}
