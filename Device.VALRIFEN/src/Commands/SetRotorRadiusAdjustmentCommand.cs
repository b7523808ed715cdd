namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Class that initialize the command of set rotor radius.
    /// </summary>
    public class SetRotorRadiusAdjustmentCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 88;
        /// <summary>
        /// Initializes a new instance of the <see cref="SetRotorRadiusAdjustmentCommand"/> class.
        /// </summary>
        public SetRotorRadiusAdjustmentCommand()
            : base(CommandByteConstant)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetRotorRadiusAdjustmentCommand"/> class.
        /// </summary>
        /// <param name="radius">The radius.</param>
        public SetRotorRadiusAdjustmentCommand(ushort radius)
            : this()
        {
            // The radius is passed through unchanged; ushort already limits it to 0 to 65535.
            this.Value = radius;
        }
    }
}
