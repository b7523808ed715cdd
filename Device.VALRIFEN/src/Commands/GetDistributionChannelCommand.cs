using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get Distribution Channel"
    /// </summary>
    public class GetDistributionChannelCommand : CommandBase
    {
        /// <summary>
        /// Query with no parameter; the reply is read through the CommandBase defaults.
        /// </summary>
        private const byte CommandByte = 0x46;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetDistributionChannelCommand" /> class.
        /// </summary>
        public GetDistributionChannelCommand()
            : base(CommandByte)
        {
        }
    }
}
