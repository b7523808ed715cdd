using System;
using System.Diagnostics.CodeAnalysis;
using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the action (CUS) "Move detector"
    /// </summary>
    public class MoveDetectorCommand : CommandBase
    {
        private const byte CommandByte = 0x02;

        /// <summary>
        /// Positions are sent shifted by 10, so position 0 goes out as 10.
        /// </summary>
        private const int Offset = 10;

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveDetectorCommand"/> class; the position is set before the command is sent.
        /// </summary>
        public MoveDetectorCommand()
            : base(CommandByte)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.MoveDetectorCommand" /> class.
        /// </summary>
        /// <param name="position">The position.</param>
        public MoveDetectorCommand(int position)
            : base(CommandByte)
        {
            ValuePositionConversion = position;
        }

        /// <summary>
        /// Gets or sets the value position conversion.
        /// </summary>
        /// <value>
        /// The value position conversion.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "value+10", Justification = "TK: This behaviour has been verified and should not be changed.")]
        public int ValuePositionConversion
        {
            // Inverse of the setter: Value 25 gives position 15.
            get { return Value - Offset; }
            // Convert.ToUInt16 throws OverflowException for positions below -10 or above 65525.
            set { Value = Convert.ToUInt16(value + Offset); }
        }
    }
}
