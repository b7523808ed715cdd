using Device.Infrastructure.ObjectModel;

namespace Device.VALRIFEN.Commands
{
    /// <summary>
    /// Command class of the query (CUS) "Get temperature calibrations applied"
    /// </summary>
    public class GetTemperatureCalibrationAppliedCommand : CommandBase
    {
        /// <summary>
        /// The request byte, passed to CommandBase by the constructor.
        /// </summary>
        private const byte CommandByte = 0x3E;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetTemperatureCalibrationAppliedCommand"/> class.
        /// </summary>
        public GetTemperatureCalibrationAppliedCommand()
            : base(CommandByte)
        {
        }

        /// <summary>
        /// Gets the Value Temperature Conversion. Value/10
        /// </summary>
        /// <value>
        /// The value temperature conversion.
        /// </value>
        public double ValueTemperatureConversion
        {
            // Value is in tenths of a degree: 253 gives 25.3.
            get { return Value / 10.0d; }
        }
    }
}
