namespace Device.VALRIFEN.ThermalModel
{
    /// <summary>
    /// One point of the optical temperature verification (OTV) calibration: a chamber (reference)
    /// temperature and the tube temperature that was measured at it.
    /// </summary>
    public class OTVPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OTVPoint"/> class.
        /// </summary>
        public OTVPoint()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OTVPoint"/> class.
        /// </summary>
        /// <param name="referenceTemperature">The chamber temperature.</param>
        /// <param name="calibratedTemperature">The tube temperature measured at it.</param>
        public OTVPoint(double referenceTemperature, double calibratedTemperature)
        {
            this.ReferenceTemperature = referenceTemperature;
            this.CalibratedTemperature = calibratedTemperature;
        }

        /// <summary>
        /// Gets or sets the chamber temperature in °C.
        /// </summary>
        public double ReferenceTemperature { get; set; }

        /// <summary>
        /// Gets or sets the tube temperature in °C measured at <see cref="ReferenceTemperature"/>.
        /// </summary>
        public double CalibratedTemperature { get; set; }
    }
}
