namespace Device.VALRIFEN.ThermalModel
{
    using Device.VALRIFEN.Enums;

    /// <summary>
    /// The thermal behaviour observed for one carrier and reaction volume, on which the shoot is
    /// computed: coefficients per degree and the cycler's calibrated offsets.
    /// </summary>
    public class ObservationSet
    {
        /// <summary>
        /// Gets or sets the thermal model version the set is for.
        /// </summary>
        public ThermalModelVersion ThermalModelVersion { get; set; }

        /// <summary>
        /// Gets or sets the carrier.
        /// </summary>
        public string Carrier { get; set; }

        /// <summary>
        /// Gets or sets the air coefficient while heating.
        /// </summary>
        public double AirHeatingCoefficient { get; set; }

        /// <summary>
        /// Gets or sets the air coefficient while cooling.
        /// </summary>
        public double AirCoolingCoefficient { get; set; }

        /// <summary>
        /// Gets or sets the sample coefficient while heating.
        /// </summary>
        public double SampleHeatingCoefficient { get; set; }

        /// <summary>
        /// Gets or sets the sample coefficient while cooling.
        /// </summary>
        public double SampleCoolingCoefficient { get; set; }

        /// <summary>
        /// Gets or sets the cycler's calibrated heating shoot offset.
        /// </summary>
        public double HeatingOffset { get; set; }

        /// <summary>
        /// Gets or sets the cycler's calibrated cooling shoot offset.
        /// </summary>
        public double CoolingOffset { get; set; }
    }
}
