namespace Device.VALRIFEN.Commands
{
    using System;

    /// <summary>
    /// Class that initializes the command of rotor size.
    /// </summary>
    public class SetRotorSizeCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 4;
        /// <summary>
        /// Initializes a new instance of the <see cref="SetRotorSizeCommand"/> class.
        /// </summary>
        public SetRotorSizeCommand()
            : base(CommandByteConstant)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetRotorSizeCommand"/> class.
        /// </summary>
        /// <param name="size">The size of the rotor to proceed with calibration.</param>
        public SetRotorSizeCommand(int size)
            : this()
        {
            // Sizes outside 0 to 65535 throw OverflowException instead of being truncated.
            this.Value = Convert.ToUInt16(size);
        }
    }
}
