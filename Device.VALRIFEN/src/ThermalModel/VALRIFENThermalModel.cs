namespace Device.VALRIFEN.ThermalModel
{
    using System;

    using Device.VALRIFEN.Enums;

    /// <summary>
    /// Computes the shoot (overshoot or undershoot time factor) the cycler uses to bring the samples to
    /// a new temperature: per degree of change, the air coefficient plus the sample coefficient scaled
    /// by the reaction volume, plus the cycler's calibrated offset.
    /// </summary>
    public class VALRIFENThermalModel : IThermalModel
    {
        /// <summary>
        /// The reaction volume in µl the sample coefficients are given for.
        /// </summary>
        public const double ReferenceReactionVolume = 25.0;

        /// <summary>
        /// The largest shoot value the cycler takes (one signed byte).
        /// </summary>
        public const int MaximumShoot = 127;

        /// <summary>
        /// The ambient temperature in °C at which the cooling coefficients hold.
        /// </summary>
        private const double ReferenceAmbientTemperature = 25.0;

        /// <inheritdoc />
        public ThermalModelVersion ThermalVersion { get; set; }

        /// <inheritdoc />
        public ThermalModelVersion ThermalVersionOverride { get; set; }

        /// <inheritdoc />
        public double GetCompensatedShoot(
            ThermalType thermalType,
            double targetTemperature,
            double currentTemperature,
            double ambientAirTemperature,
            double reactionVolume,
            double oilVolume,
            IShootCalibrationsProvider shootCalibrationsProvider,
            IObservationSetProvider observationSetProvider)
        {
            ThermalModelVersion version = this.ThermalVersionOverride != ThermalModelVersion.None ? this.ThermalVersionOverride : this.ThermalVersion;
            if (thermalType == ThermalType.None || version == ThermalModelVersion.None)
            {
                return 0;
            }

            ObservationSet set = observationSetProvider.FindObservationSet(version, shootCalibrationsProvider.CalibratedShootValues);
            double delta = Math.Abs(targetTemperature - currentTemperature);

            // Oil on top of the sample takes heat like sample does.
            double volumeFactor = (reactionVolume + oilVolume) / ReferenceReactionVolume;
            double shoot;
            if (thermalType == ThermalType.Heating)
            {
                shoot = (delta * (set.AirHeatingCoefficient + (set.SampleHeatingCoefficient * volumeFactor))) + set.HeatingOffset;
            }
            else
            {
                // A warm room slows cooling down, so a longer undershoot is needed.
                double ambientFactor = 1 + ((ambientAirTemperature - ReferenceAmbientTemperature) / 100.0);
                shoot = (delta * (set.AirCoolingCoefficient + (set.SampleCoolingCoefficient * volumeFactor)) * ambientFactor) + set.CoolingOffset;
            }

            return Math.Max(0, Math.Min(MaximumShoot, shoot));
        }
    }
}
