using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get Version"
    /// </summary>
    public class GetVersionCommand : CommandBase
    {
        /// <summary>
        /// Shares request byte 0x1A with the status queries; reply byte 0x1D identifies the version
        /// answer.
        /// </summary>
        private const byte CommandByte = 0x1A;

        private const byte CommandByteReturn = 0x1D;

        // The high byte holds the build, the low byte the version:
        // its upper four bits give the major version, its lower four bits the minor one.
        // Example: 0x2F --> Major Version 0x02 - Minor Version 0x0F
        // Example: 0x17 --> Major Version 0x01 - Minor Version 0x07

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Device.VALRIFEN.Commands.GetVersionCommand" /> class.
        /// </summary>
        public GetVersionCommand()
            : base(CommandByte, CommandByteReturn)
        {
            // Selects the version answer among the 0x1A queries.
            Value = 0xF5;
        }

        /// <summary>
        /// Gets the firmware version minor.
        /// </summary>
        /// <value>
        /// The firmware version minor.
        /// </value>
        public int FirmwareVersionMinor
        {
            get
            {
                // Low nibble of the low byte: 0x2F gives 15.
                int firmVersion = LowByte & 0x0F;

                return firmVersion;
            }
        }

        /// <summary>
        /// Gets the firmware version build.
        /// </summary>
        /// <value>
        /// The firmware version build.
        /// </value>
        public int FirmwareVersionBuild
        {
            get
            {
                // The whole high byte is the build number, 0 to 255.
                return HighByte;
            }
        }

        /// <summary>
        /// Gets the firmware version major.
        /// </summary>
        /// <value>
        /// The firmware version major.
        /// </value>
        public int FirmwareVersionMajor
        {
            get
            {
                // High nibble of the low byte: 0x2F gives 2.
                int firmVersion = (LowByte >> 4) & 0x0F;

                return firmVersion;
            }
        }
    }
}
