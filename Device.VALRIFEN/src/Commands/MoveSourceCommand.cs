namespace Device.VALRIFEN.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Device.VALRIFEN.Resources;

    /// <summary>
    /// Class that initializes the command of move source.
    /// </summary>
    public class MoveSourceCommand : CommandBase
    {
        /// <summary>
        /// The command byte.
        /// </summary>
        private const byte CommandByteConstant = 1;
        /// <summary>
        /// The dictionary that indicates the position of the source.
        /// </summary>
        private readonly Dictionary<int, int> positionDictionary;

        /// <summary>
        /// Empty constructor that calls the base constructor with the corresponding command byte.
        /// </summary>
        public MoveSourceCommand()
            : base(CommandByteConstant)
        {
            // The table maps the caller's emitter position (keys 1 to 6) to the value the device
            // expects; it is not an identity map, so positions 5 and 6 send 3 and 4.
            this.positionDictionary = new Dictionary<int, int>(6);
            this.positionDictionary.Add(1, 5);
            this.positionDictionary.Add(2, 6);
            this.positionDictionary.Add(3, 7);
            this.positionDictionary.Add(4, 8);
            this.positionDictionary.Add(5, 3);
            this.positionDictionary.Add(6, 4);
        }

        /// <summary>
        /// Constructor for MoveSourceCommand.
        /// </summary>
        /// <param name="position">The position that will be converted into a value.</param>
        public MoveSourceCommand(int position)
            : this()
        {
            // Routing through the property means an unknown position throws here, at construction,
            // instead of sending a bad value.
            this.ValuePositionConversion = position;
        }

        /// <summary>
        /// Gets or sets the value of the emitter position converted through the dictionary. 
        /// </summary>
        /// <value>
        /// The value that will be sent to device.
        /// </value>
        /// <exception cref="System.Exception">Internal error when converting emitter position.</exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
          "Microsoft.Usage",
          "CA2201:DoNotRaiseReservedExceptionTypes",
          Justification = "JS: This behaviour has been verified and should not be changed.")]
        public int ValuePositionConversion
        {
            get
            {
                // Reverse lookup by value: with the table above, a stored Value of 3 reads back as
                // position 5.
                foreach (int key in this.positionDictionary.Keys.Where(key => this.positionDictionary[key] == this.Value))
                {
                    return key;
                }

                // A Value that no position maps to reads back as int.MinValue rather than
                // throwing.
                return int.MinValue;
            }

            set
            {
                ushort position = 0;
                try
                {
                    // An unknown key makes the dictionary throw KeyNotFoundException, which is
                    // wrapped below with the emitter message as the inner cause.
                    position = Convert.ToUInt16(this.positionDictionary[value]);
                }
                catch (Exception e)
                {
                    throw new Exception(TechnicalMessages.Exception_KeyOfEmitterNotKnown, e);
                }

                // Value is assigned only after the lookup succeeds, so a failed set leaves the
                // previous Value unchanged.
                this.Value = position;
            }
        }
    }
}
