using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get Ambient Temperature"
    /// </summary>
    public class GetAmbientTemperatureCommand : CommandBase
    {
        /// <summary>
        /// Request byte 0x0F is also used by GetTemperatureCommand; only the reply byte (0x0E here,
        /// 0x10 there) and the Value tell the two apart.
        /// </summary>
        private const byte CommandByte = 0x0F;

        private const byte CommandByteReturn = 0x0E;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetAmbientTemperatureCommand" /> class.
        /// </summary>
        public GetAmbientTemperatureCommand()
            : base(CommandByte, CommandByteReturn)
        {
            // Fixed parameter sent with the request; the base class carries it in Value.
            Value = 0xFB;
        }

        /// <summary>
        /// Gets the command timeout.
        /// </summary>
        /// <value>
        /// The command timeout.
        /// </value>
        public override int ResponseTimeout
        {
            get
            {
                // Timeout of 85000, in the unit CommandBase uses for ResponseTimeout; the same
                // value as the other 0x1A and 0x0F queries.
                return 85000;
            }
        }
    }
}
