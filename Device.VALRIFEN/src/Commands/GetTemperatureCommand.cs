using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get temperature"
    /// </summary>
    public class GetTemperatureCommand : CommandBase
    {
        /// <summary>
        /// Shares request byte 0x0F with the ambient query; reply byte 0x10 and Value 0xFF select
        /// this reading.
        /// </summary>
        private const byte CommandByte = 0x0F;

        private const byte CommandByteReturn = 0x10;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetTemperatureCommand" /> class.
        /// </summary>
        public GetTemperatureCommand()
            : base(CommandByte, CommandByteReturn)
        {
            // Selects this temperature among the 0x0F queries.
            Value = 0xFF;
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
                // Same timeout as the ambient temperature query.
                return 85000;
            }
        }
    }
}
