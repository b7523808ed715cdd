namespace Device.VALRIFEN.Commands
{
    using System;

    /// <summary>
    /// Class that initializes the command of set temperature calibration point.
    /// Not possible to clone.
    /// </summary> 
    public class SetTemperatureCalibrationPointCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 51;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetTemperatureCalibrationPointCommand"/> class.
        /// </summary>
        public SetTemperatureCalibrationPointCommand()
            : base(CommandByteConstant)
        {
        }

        /// <summary>
        /// Gets or sets the value temperature conversion.
        /// </summary>
        /// <value>
        /// The value temperature conversion.
        /// </value>
         public double ValueTemperatureConversion
        {
            get
            {
                // The device value is in tenths of a degree, so a Value of 375 reads as 37.5.
                return this.Value / (double)10;
            }

            set
            {
                // The value is stored in tenths, so 37.5 is sent as 375; negative input throws
                // OverflowException, and finer fractions are rounded to even.
                this.Value = Convert.ToUInt16(value * 10);
            }
        }
    }
}
