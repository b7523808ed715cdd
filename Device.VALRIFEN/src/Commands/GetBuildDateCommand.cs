using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get build date"
    /// </summary>
    public class GetBuildDateCommand : CommandBase
    {
        /// <summary>
        /// Only the request byte is given, so the expected reply byte is whatever CommandBase
        /// chooses for one-byte construction.
        /// </summary>
        private const byte CommandByte = 0x2C;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetBuildDateCommand" /> class.
        /// </summary>
        public GetBuildDateCommand()
            : base(CommandByte)
        {
        }
    }
}
