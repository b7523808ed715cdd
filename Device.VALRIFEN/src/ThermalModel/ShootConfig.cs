namespace Device.VALRIFEN.ThermalModel
{
    /// <summary>
    /// Thermal coefficients of one carrier at one reaction volume: how many shoot units the cycler needs
    /// per degree of a temperature change, for the air and for the sample.
    /// </summary>
    public class ShootConfig
    {
        /// <summary>
        /// Gets or sets the name of the carrier.
        /// </summary>
        public string Carrier { get; set; }

        /// <summary>
        /// Gets or sets the reaction volume in µl.
        /// </summary>
        public double ReactionVolume { get; set; }

        /// <summary>
        /// Gets or sets the air coefficient while heating.
        /// </summary>
        public double AirHeatingThermalCoefficient { get; set; }

        /// <summary>
        /// Gets or sets the air coefficient while cooling.
        /// </summary>
        public double AirCoolingThermalCoefficient { get; set; }

        /// <summary>
        /// Gets or sets the sample coefficient while heating.
        /// </summary>
        public double SampleHeatingThermalCoefficient { get; set; }

        /// <summary>
        /// Gets or sets the sample coefficient while cooling.
        /// </summary>
        public double SampleCoolingThermalCoefficient { get; set; }
    }
}
