namespace Device.VALRIFEN.ObjectModel
{
    using Device.VALRIFEN.Enums;

    /// <summary>
    /// Where the cycler keeps one calibrated shoot value: the command that reads it, whether it is the
    /// heating (high byte) or cooling (low byte) value, and how its byte is signed.
    /// </summary>
    public class ShootLocationSettings
    {
        /// <summary>
        /// Gets or sets the command byte that reads the value.
        /// </summary>
        public byte CommandByte { get; set; }

        /// <summary>
        /// Gets or sets whether the value is for heating or cooling.
        /// </summary>
        public ThermalType ThermalType { get; set; }

        /// <summary>
        /// Gets or sets how the byte is converted to a signed value.
        /// </summary>
        public ConversionType ConversionType { get; set; }
    }
}
