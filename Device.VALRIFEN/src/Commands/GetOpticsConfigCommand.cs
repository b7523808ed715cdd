using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get optics config gui service"
    /// </summary>
    public class GetOpticsConfigCommand : CommandBase
    {
        /// <summary>
        /// Query with no parameter; reply handling is left to CommandBase.
        /// </summary>
        private const byte CommandByte = 0x45;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetOpticsConfigCommand" /> class.
        /// </summary>
        public GetOpticsConfigCommand()
            : base(CommandByte)
        {
        }
    }
}
