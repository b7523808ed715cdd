namespace Device.VALRIFEN.Commands
{
    using System;

    /// <summary>
    /// Class that initiazes the command of set gain.
    /// </summary>
    public class SetGainCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 3;
        /// <summary>
        /// Constant to add on gain value.
        /// </summary>
        private const int AdditionalGainConstant = 100;

        /// <summary>
        /// Parameterless constructor with BASE call
        /// </summary>
        public SetGainCommand()
            : base(CommandByteConstant)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetGainCommand" /> class.
        /// </summary>
        /// <param name="gain">The gain that will be converted into value.</param>
        public SetGainCommand(int gain)
            : base(CommandByteConstant)
        {
            // The offset is applied here, so Value holds gain plus 100, and a gain below -100
            // throws OverflowException in Convert.ToUInt16.
            this.ValueGainConversion = gain;
        }

        /// <summary>
        /// Gets or sets the value conversion of gain sending and gaining from MC more or less than 100 units.
        /// </summary>
        /// <value>
        /// The value gain conversion.
        /// </value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
          "Microsoft.Usage",
          "CA2233:OperationsShouldNotOverflow",
          MessageId = "value+100",
          Justification = "JS: This behaviour has been verified.")]
        public int ValueGainConversion
        {
            get
            {
                // Removes the same offset the setter adds, so a Value of 150 reads back as a gain
                // of 50.
                return this.Value - AdditionalGainConstant;
            }

            set
            {
                this.Value = Convert.ToUInt16(value + AdditionalGainConstant);
            }
        }

        /// <summary>
        /// Sets the machine gain from user defined gain.
        /// </summary>
        /// <param name="gain">The gain.</param>
        public void SetMachineGainFromUserDefinedGain(double gain)
        {
            // The user gain is scaled by 3 and shifted by 32 before the offset of 100 is added;
            // for example, a gain of 10 gives 62 and then a Value of 162. Convert.ToInt32 rounds
            // halves to even.
            this.ValueGainConversion = (Convert.ToInt32(gain * 3)) + 32;
        }
    }
}
