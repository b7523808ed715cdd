namespace Device.VALRIFEN.ThermalModel
{
    using System.Collections.Generic;

    using Device.VALRIFEN.Enums;
    using Device.VALRIFEN.Interfaces;

    /// <summary>
    /// Builds the observation set of the run's carrier from the thermal coefficients of the rotor
    /// configurations and the calibrated shoot values of the cycler.
    /// </summary>
    public class ObservationSetProvider : IObservationSetProvider
    {
        /// <summary>
        /// The key of the calibrated heating offset in the calibrated shoot values.
        /// </summary>
        public const string HeatingShootKey = "Heating";

        /// <summary>
        /// The key of the calibrated cooling offset in the calibrated shoot values.
        /// </summary>
        public const string CoolingShootKey = "Cooling";

        /// <summary>
        /// The carrier of the run.
        /// </summary>
        private string carrier;

        /// <summary>
        /// Gets or sets the rotor configurations whose thermal coefficients are used; the device service
        /// sets its own, which it initializes for the run's carrier and volume.
        /// </summary>
        public IRotorGeneConfigurations RotorGeneConfigurations { get; set; }

        /// <inheritdoc />
        public void Initialize(string carrier)
        {
            this.carrier = carrier;
        }

        /// <inheritdoc />
        public ObservationSet FindObservationSet(ThermalModelVersion thermalModelVersion, Dictionary<string, double> calibratedShootValues)
        {
            var set = new ObservationSet { ThermalModelVersion = thermalModelVersion, Carrier = this.carrier };
            IRotorGeneConfigurations configurations = this.RotorGeneConfigurations;
            if (thermalModelVersion == ThermalModelVersion.None || configurations == null || configurations.InitializedCarrier != this.carrier)
            {
                // No model or no coefficients for this carrier: the shoot is not compensated.
                return set;
            }

            set.AirHeatingCoefficient = configurations.AirHeatingThermalCoefficient;
            set.AirCoolingCoefficient = configurations.AirCoolingThermalCoefficient;
            set.SampleHeatingCoefficient = configurations.SampleHeatingThermalCoefficient;
            set.SampleCoolingCoefficient = configurations.SampleCoolingThermalCoefficient;

            double offset;
            if (calibratedShootValues != null && calibratedShootValues.TryGetValue(HeatingShootKey, out offset))
            {
                set.HeatingOffset = offset;
            }

            if (calibratedShootValues != null && calibratedShootValues.TryGetValue(CoolingShootKey, out offset))
            {
                set.CoolingOffset = offset;
            }

            return set;
        }
    }
}
