using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get Secondary Status"
    /// </summary>
    public class GetSecondaryStatusCommand : CommandBase
    {
        /// <summary>
        /// Shares request byte 0x1A with GetStatus and GetVersion; the reply byte 0x1C and Value
        /// 0xE8 select secondary status.
        /// </summary>
        private const byte CommandByte = 0x1A;

        private const byte CommandByteReturn = 0x1C;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetSecondaryStatusCommand" /> class.
        /// </summary>
        public GetSecondaryStatusCommand()
            : base(CommandByte, CommandByteReturn)
        {
            // Selects the secondary status among the 0x1A queries.
            Value = 0xE8;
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
                // Same timeout as the other 0x1A queries.
                return 85000;
            }
        }
    }
}
