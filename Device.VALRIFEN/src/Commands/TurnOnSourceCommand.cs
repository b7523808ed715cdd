namespace Device.VALRIFEN.Commands
{
    using System;

    /// <summary>
    /// TurnOnSourceCommand class that handles the emitter position.
    /// </summary>
    public class TurnOnSourceCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 1;
        /// <summary>
        /// Constant byte to be posted on device for specific emitter position. Neeed to use this as reference because the device has two emitter (one for value, two for absorbance).
        /// </summary>
        private const ushort ValueStartConstant = 0x11;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnOnSourceCommand"/> class; the position is set before the command is sent.
        /// </summary>
        public TurnOnSourceCommand()
            : base(CommandByteConstant)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnOnSourceCommand"/> class.
        /// </summary>
        /// <param name="position">The position.</param>
        public TurnOnSourceCommand(int position)
            : base(CommandByteConstant)
        {
            this.ValuePositionConversion = position;
        }

        /// <summary>
        /// Gets or sets the value of the position according to left or right emitter.
        /// </summary>
        /// <value>
        /// The value position.
        /// </value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
          "Microsoft.Usage",
          "CA2233:OperationsShouldNotOverflow",
          MessageId = "17+value",
          Justification = "JS: This behaviour has been verified.")]
        public int ValuePositionConversion
        {
            get
            {
                // This reverses the setter: a Value of 0x11 reads back as position 1.
                return this.Value - ValueStartConstant + 1;
            }

            set
            {
                // Positions count from 0x11, so position 1 sends 0x11 and position 2 sends 0x12; a
                // position of -16 or lower makes the sum negative and throws OverflowException.
                this.Value = Convert.ToUInt16(ValueStartConstant + value - 1);
            }
        }
    }
}
