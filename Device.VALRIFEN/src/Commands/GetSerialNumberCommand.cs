using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get serial number"
    /// </summary>
    public class GetSerialNumberCommand : CommandBase
    {
        /// <summary>
        /// Query with no parameter; the reply is read through the CommandBase defaults.
        /// </summary>
        private const byte CommandByte = 0x2D;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetSerialNumberCommand" /> class.
        /// </summary>
        public GetSerialNumberCommand()
            : base(CommandByte)
        {
        }
    }
}
