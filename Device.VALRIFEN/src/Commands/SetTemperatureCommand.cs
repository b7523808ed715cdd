namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// This command is intended to the set the reactor's chamber temperature.
    /// </summary>
    public class SetTemperatureCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 34;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetTemperatureCommand" /> class.
        /// </summary>
        /// <param name="temp">The temp.</param>
        public SetTemperatureCommand(ushort temp)
            : base(CommandByteConstant)
        {
            // The temperature is sent as given, with no scaling here, unlike the calibration
            // commands that send tenths.
            this.Value = temp;
        }

        /// <summary>
        /// Gets the standard accepted timeout for the response.
        /// </summary>
        /// <value>The response timeout.</value>
        public override int ResponseTimeout
        {
            // This overrides the base timeout because a temperature change needs longer to be
            // acknowledged.
            get
            {
                // 1 second
                return 1000;
            }
        }
    }
}
