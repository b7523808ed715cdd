namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Class that initialized the command of stopped rotor.
    /// </summary>
    public class StopRotorCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 5;

        /// <summary>
        /// Initializes a new instance of the <see cref="StopRotorCommand" /> class.
        /// </summary>
        public StopRotorCommand()
            : base(CommandByteConstant)
        {
            // This shares command byte 5 with StartRotorCommand; the value 0 means stop.
            this.Value = 0;
        }

        /// <summary>
        /// Gets the standard accepted timeout for the response.
        /// </summary>
        /// <value>The response timeout.</value>
        public override int ResponseTimeout
        {
            // This timeout matches the start command.
            get
            {
                // 3 seconds
                return 3000;
            }
        }
    }
}
