namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Class that initializes the command of start rotor.
    /// </summary>
    public class StartRotorCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 5;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartRotorCommand" /> class.
        /// </summary>
        public StartRotorCommand()
            : base(CommandByteConstant)
        {
            // This shares command byte 5 with StopRotorCommand; the value 1 means start.
            this.Value = 1;
        }

        /// <summary>
        /// Gets the standard accepted timeout for the response.
        /// </summary>
        /// <value>The response timeout.</value>
        public override int ResponseTimeout
        {
            // This timeout matches the stop command.
            get
            {
                // 3 seconds
                return 3000;
            }
        }
    }
}
