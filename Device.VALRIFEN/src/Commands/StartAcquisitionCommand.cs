namespace Device.VALRIFEN.Commands
{
    using System;

    /// <summary>
    /// Class that initializes the command of start acquisition.
    /// </summary>
    [Serializable]
    public class StartAcquisitionCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 17;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartAcquisitionCommand" /> class.
        /// </summary>
        public StartAcquisitionCommand()
            : base(CommandByteConstant)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StartAcquisitionCommand" /> class.
        /// </summary>
        /// <param name="numberOfRevolutionsWithReadings">The number of revolutions with readings.</param>
        public StartAcquisitionCommand(int numberOfRevolutionsWithReadings)
          : base(CommandByteConstant)
        {
            // Going through the property applies the 28-revolution cap before the value is stored.
            this.ValueNumberOfRevolutionsWithReadingsConversion = numberOfRevolutionsWithReadings;
        }

        /// <summary>
        /// Gets or sets the value number of revolutions with readings conversion.
        /// MC allows maximum 28 measures.
        /// </summary>
        /// <value>
        /// The value number of revolutions with readings conversion.
        /// </value>
        public int ValueNumberOfRevolutionsWithReadingsConversion
        {
            get
            {
                // Since the setter caps input, this never returns more than 28 for values set
                // through the property.
                return this.Value;
            }

            set
            {
                // Values above 28 are capped silently, while negative values throw
                // OverflowException. For example, 40 is sent as 28.
                this.Value = Convert.ToUInt16(Math.Min(value, 28));
            }
        }

        /// <summary>
        /// Gets the standard accepted timeout for the response.
        /// </summary>
        /// <value>The response timeout.</value>
        public override int ResponseTimeout
        {
            // The timeout scales with the capped count, so it is at most 8400 ms; the
            // parameterless constructor leaves the count at its default, which for 0 gives a
            // timeout of 0 ms.
            get
            {
                // 0.3 seconds per revolution
                return 300 * this.ValueNumberOfRevolutionsWithReadingsConversion;
            }
        }
    }
}
