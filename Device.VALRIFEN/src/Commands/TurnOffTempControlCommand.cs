namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Class that initializes the command of turn off temp control.
    /// </summary>
    public class TurnOffTempControlCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 35;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnOffTempControlCommand" /> class.
        /// </summary>
        public TurnOffTempControlCommand()
            : base(CommandByteConstant)
        {
            // 0xFC is the fixed value that command 35 sends to switch temperature control off.
            this.Value = 0xFC;
        }

        /// <summary>
        /// Gets the standard accepted timeout for the response.
        /// </summary>
        /// <value>The response timeout.</value>
        public override int ResponseTimeout
        {
            // The longest fixed timeout among these commands.
            get
            {
                // 4 seconds
                return 4000;
            }
        }
    }
}
