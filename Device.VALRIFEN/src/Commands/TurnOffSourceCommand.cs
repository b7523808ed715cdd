namespace Device.VALRIFEN.Commands
{
    using System;

    /// <summary>
    /// Class TurnOffSourceCommand.
    /// </summary>
    [Serializable]
    public class TurnOffSourceCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnOffSourceCommand"/> class.
        /// </summary>
        public TurnOffSourceCommand()
            : base(CommandByteConstant)
        {
            // 0x09 means turn off. Emitter position is irrelevant here.
            this.Value = 0x09;
        }
    }
}
