using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get calibrated overshoot for T3"
    /// </summary>
    public class GetCalibratedOvershootForT3Command : GetCalibratedOvershootCommand
    {
        /// <summary>
        /// Request byte used when the caller passes a position instead of a command byte.
        /// </summary>
        private const byte CommandByte = 0x5B;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetCalibratedOvershootForT3Command" /> class.
        /// </summary>
        /// <param name="commandByte">The command byte.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte", Justification = "Reviewed")]
        public GetCalibratedOvershootForT3Command(byte commandByte)
            : base(commandByte)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetCalibratedOvershootForT3Command" /> class.
        /// </summary>
        /// <param name="position">The position.</param>
        public GetCalibratedOvershootForT3Command(int position) : this(CommandByte)
        {
            // Convert.ToByte throws OverflowException for a position outside 0..255, so positions
            // above 255 cannot be sent.
            HighByte = Convert.ToByte(position);
        }

        /// <summary>
        /// Gets the calibrated shoot value in microsteps
        /// </summary>
        /// <value>
        /// Value of the calibrated shoot value in microsteps
        /// Positive number indicates an acceleration effect; negative number indicates a deceleration effect.
        /// </value>
        public override int CalibratedShootValue
        {
            // The reply's low byte is read as a one's complement value, so the sign comes from its
            // top bit, not from two's complement.
            get
            {
                // According to the specification, the overshoot results are to the one's complement form
                return OnesComplementConversion(LowByte);
            }
        }
    }
}
