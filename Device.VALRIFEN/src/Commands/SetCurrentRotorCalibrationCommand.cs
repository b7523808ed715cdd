namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// This command is intended to set the calibration. 
    /// </summary>
    public class SetCurrentRotorCalibrationCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 20;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetCurrentRotorCalibrationCommand" /> class.
        /// It initializes the High byte already.
        /// </summary>
        public SetCurrentRotorCalibrationCommand()
            : base(CommandByteConstant)
        {
            // This is always constant
            this.HighByte = 0x4D;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetCurrentRotorCalibrationCommand" /> class.
        /// </summary>
        /// <param name="position">The position.</param>
        public SetCurrentRotorCalibrationCommand(byte position)
            : this()
        {
            // The low byte carries the caller's position, while the high byte stays fixed at 0x4D
            // from the parameterless constructor.
            this.LowByte = position;
        }
    }
}
