using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get Status"
    /// </summary>
    public class GetStatusCommand : CommandBase
    {
        /// <summary>
        /// Shares request byte 0x1A with GetSecondaryStatus and GetVersion; reply byte 0x1B
        /// identifies this answer.
        /// </summary>
        private const byte CommandByte = 0x1A;

        private const byte CommandByteReturn = 0x1B;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetStatusCommand" /> class.
        /// </summary>
        public GetStatusCommand()
            : base(CommandByte, CommandByteReturn)
        {
            // Selects plain status among the 0x1A queries.
            Value = 0xFD;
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
