namespace Device.VALRIFEN.Commands
{
    using System;

    /// <summary>
    /// Class SetOvershootCommand.
    /// </summary>
    [Serializable]
    public class SetOvershootCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 71;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetOvershootCommand"/> class.
        /// </summary>
        /// <param name="heatingFactor">The heating factor.</param>
        /// <param name="coolingFactor">The cooling factor.</param>
        public SetOvershootCommand(int heatingFactor, int coolingFactor)
            : base(CommandByteConstant)
        {
            // Notation in VALRIFEN document for each value:
            // XX = ((Overshoot x 256) +Freq) and must be zero at startup.
             // This machine only wants one value with the Overshoot value in the leftmost part, so the middle mask must be changed.
            this.Value = Convert.ToUInt16((Convert.ToInt16(heatingFactor) & 255) << 8 | Convert.ToInt16(coolingFactor) & 255);
        }
    }
}
