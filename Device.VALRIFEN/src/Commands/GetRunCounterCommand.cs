using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get run counter"
    /// </summary>
    public class GetRunCounterCommand : CommandBase
    {
        /// <summary>
        /// Same Value as IncrementRunCounterCommand; only the command byte differs.
        /// </summary>
        private const byte CommandByte = 0x44;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetRunCounterCommand" /> class.
        /// </summary>
        public GetRunCounterCommand()
            : base(CommandByte)
        {
            // Fixed parameter sent with the request.
            Value = 0xE9;
        }
    }
}
