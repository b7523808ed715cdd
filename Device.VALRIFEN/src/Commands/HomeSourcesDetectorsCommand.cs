using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the action (CUS) "Home sources and detectors"
    /// </summary>
    public class HomeSourcesDetectorsCommand : CommandBase
    {
        /// <summary>
        /// Action rather than query; the reply is handled by CommandBase defaults.
        /// </summary>
        private const byte CommandByte = 0x01;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.HomeSourcesDetectorsCommand" /> class.
        /// </summary>
        public HomeSourcesDetectorsCommand()
            : base(CommandByte)
        {
            // Fixed parameter 10 sent with the homing action.
            Value = 10;
        }
    }
}
