using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Increment run counter"
    /// </summary>
    public class IncrementRunCounterCommand : CommandBase
    {
        /// <summary>
        /// Same Value as GetRunCounterCommand; the command byte chooses increment over read.
        /// </summary>
        private const byte CommandByte = 0x3A;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.IncrementRunCounterCommand" /> class.
        /// </summary>
        public IncrementRunCounterCommand()
            : base(CommandByte)
        {
            // Fixed parameter sent with the increment request.
            Value = 0xE9;
        }
    }
}
