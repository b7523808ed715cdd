using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get rotor calibration"
    /// </summary>
    public class GetRotorCalibrationCommand : CommandBase
    {
        /// <summary>
        /// Only the request byte is set here, with a fixed high byte added in the constructor.
        /// </summary>
        private const byte CommandByte = 0x14;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetRotorCalibrationCommand" /> class.
        /// </summary>
        public GetRotorCalibrationCommand()
            : base(CommandByte)
        {
            // Fixed high byte sent with every rotor calibration request.
            HighByte = 0x4F;
        }

        /// <summary>
        /// Gets the position.
        /// </summary>
        /// <value>
        /// The position.
        /// </value>
        public byte Position
        {
            get
            {
                // The position is taken from the reply's low byte.
                return LowByte;
            }
        }
    }
}
