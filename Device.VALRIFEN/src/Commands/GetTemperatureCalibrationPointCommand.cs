#region

using Device.Infrastructure.ObjectModel;

#endregion

namespace Device.VALRIFEN.Commands
{
#pragma warning disable 1591

    /// <summary>
    /// Command class of the query (CUS) "Get temperature calibrations applied" CP
    /// </summary>
    public class GetTemperatureCalibrationPointCommand : CommandBase
    {
        /// <summary>
        /// The constructor passes this byte to CommandBase.
        /// </summary>
        private const byte CommandByte = 0x3D;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetTemperatureCalibrationPointCommand"/> class.
        /// </summary>
        public GetTemperatureCalibrationPointCommand()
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
            // Value is in tenths of a degree: 253 gives 25.3, same scaling as the applied
            // calibration query.
            get { return Value / 10.0d; }
        }
    }
}
