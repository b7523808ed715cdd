namespace Device.VALRIFEN.ThermalModel
{
    using System.Collections.Generic;

    using Device.VALRIFEN.Enums;

    /// <summary>
    /// Holds the calibrated shoot values read from the cycler for the thermal model version in use;
    /// changing the version drops the values read for the previous one.
    /// </summary>
    public class ShootCalibrationsProvider : IShootCalibrationsProvider
    {
        /// <summary>
        /// The version the values belong to.
        /// </summary>
        private ThermalModelVersion thermalModelVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShootCalibrationsProvider"/> class.
        /// </summary>
        public ShootCalibrationsProvider()
        {
            this.CalibratedShootValues = new Dictionary<string, double>();
        }

        /// <inheritdoc />
        public Dictionary<string, double> CalibratedShootValues { get; set; }

        /// <inheritdoc />
        public ThermalModelVersion ThermalModelVersion
        {
            set
            {
                if (this.thermalModelVersion != value)
                {
                    this.thermalModelVersion = value;
                    this.CalibratedShootValues = new Dictionary<string, double>();
                }
            }
        }
    }
}
