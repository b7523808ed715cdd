namespace Device.VALRIFEN.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    using Device.VALRIFEN.Enums;
    using Device.VALRIFEN.Interfaces;
    using Device.VALRIFEN.Resources;
    using Device.VALRIFEN.ThermalModel;
    using Device.VALRIFEN.Utility;

    using FirmwareVersion = Device.Infrastructure.ObjectModel.FirmwareVersion;

    /// <summary>
    /// The driver's configuration lists (optics configurations, rotor calibrations and types, supported
    /// firmware versions, shoot configurations), read from the XML files that the configuration names,
    /// and the thermal coefficients of the carrier in use.
    /// </summary>
    public class RotorGeneConfigurations : IRotorGeneConfigurations
    {
        /// <summary>
        /// The folder, beside the driver assembly, that holds the configuration files shipped with it.
        /// </summary>
        public const string DefaultConfigurationFolder = "Configuration";

        /// <summary>
        /// Gets the configuration files shipped with the driver, by their configuration key; used when the
        /// program's configuration file has no driver section.
        /// </summary>
        public static IDictionary<string, string> DefaultConfigurationFiles
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { XmlConfigurator.ThermalVersion, string.Empty },
                    { XmlConfigurator.OpticsConfigurationsFilePath, Path.Combine(DefaultConfigurationFolder, "OpticsConfigurations.xml") },
                    { XmlConfigurator.FirmwareVersionsFilePath, Path.Combine(DefaultConfigurationFolder, "FirmwareVersions.xml") },
                    { XmlConfigurator.RotorCalibrationsFilePath, Path.Combine(DefaultConfigurationFolder, "RotorCalibrations.xml") },
                    { XmlConfigurator.RotorTypesFilePath, Path.Combine(DefaultConfigurationFolder, "RotorTypes.xml") },
                    { XmlConfigurator.ShootConfigFilePath, Path.Combine(DefaultConfigurationFolder, "ShootConfigs.xml") }
                };
            }
        }

        /// <summary>
        /// Gets the folder the driver assembly was loaded from (its original place, also when the
        /// assembly runs from a shadow copy).
        /// </summary>
        private static string DriverFolder
        {
            get
            {
                string codeBase = typeof(RotorGeneConfigurations).Assembly.CodeBase;
                string location = codeBase != null && Uri.IsWellFormedUriString(codeBase, UriKind.Absolute)
                    ? new Uri(codeBase).LocalPath
                    : typeof(RotorGeneConfigurations).Assembly.Location;
                return Path.GetDirectoryName(location) ?? AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <inheritdoc />
        public ThermalModelVersion ThermalVersion { get; private set; }

        /// <inheritdoc />
        public ThermalModelVersion ThermalVersionOverride { get; private set; }

        /// <inheritdoc />
        public List<OpticsConfiguration> OpticsConfigurations { get; set; }

        /// <inheritdoc />
        public List<RotorCalibration> RotorCalibrations { get; set; }

        /// <inheritdoc />
        public List<FirmwareVersion> FirmwareVersions { get; set; }

        /// <inheritdoc />
        public List<RotorType> RotorTypes { get; set; }

        /// <inheritdoc />
        public List<ShootConfig> ShootConfigs { get; set; }

        /// <inheritdoc />
        public string InitializedCarrier { get; private set; }

        /// <inheritdoc />
        public double InitializedReactionVolume { get; private set; }

        /// <inheritdoc />
        public double AirHeatingThermalCoefficient { get; private set; }

        /// <inheritdoc />
        public double AirCoolingThermalCoefficient { get; private set; }

        /// <inheritdoc />
        public double SampleHeatingThermalCoefficient { get; private set; }

        /// <inheritdoc />
        public double SampleCoolingThermalCoefficient { get; private set; }

        /// <summary>
        /// Reads the configuration files. A relative path is taken from the folder of the driver assembly.
        /// </summary>
        /// <param name="keyFilePathDictionary">The file paths by their configuration key (see <see cref="XmlConfigurator"/>).</param>
        public void Configure(IDictionary<string, string> keyFilePathDictionary)
        {
            if (keyFilePathDictionary == null)
            {
                throw new ArgumentNullException("keyFilePathDictionary");
            }

            string thermalVersion;
            ThermalModelVersion version;
            this.ThermalVersionOverride =
                keyFilePathDictionary.TryGetValue(XmlConfigurator.ThermalVersion, out thermalVersion)
                && Enum.TryParse(thermalVersion, true, out version)
                    ? version
                    : ThermalModelVersion.None;

            this.OpticsConfigurations = Load<OpticsConfiguration>(keyFilePathDictionary, XmlConfigurator.OpticsConfigurationsFilePath, "OpticsConfigurations");
            this.FirmwareVersions = Load<FirmwareVersion>(keyFilePathDictionary, XmlConfigurator.FirmwareVersionsFilePath, "FirmwareVersions");
            this.RotorCalibrations = Load<RotorCalibration>(keyFilePathDictionary, XmlConfigurator.RotorCalibrationsFilePath, "RotorCalibrations");
            this.RotorTypes = Load<RotorType>(keyFilePathDictionary, XmlConfigurator.RotorTypesFilePath, "RotorTypes");
            this.ShootConfigs = Load<ShootConfig>(keyFilePathDictionary, XmlConfigurator.ShootConfigFilePath, "ShootConfigs");
        }

        /// <summary>
        /// Chooses the thermal model version for the cycler's firmware: T3 from the firmware that
        /// supports it, T1 before.
        /// </summary>
        /// <param name="firmwareVersion">The cycler's firmware version; null for no cycler.</param>
        public void ConfigureThermalVersion(FirmwareVersion firmwareVersion)
        {
            if (firmwareVersion == null)
            {
                this.ThermalVersion = ThermalModelVersion.None;
            }
            else
            {
                this.ThermalVersion = firmwareVersion.IsAbove(ConstantsValues.T3MinFirmwareVersion) ? ThermalModelVersion.T3 : ThermalModelVersion.T1;
            }
        }

        /// <summary>
        /// Takes the thermal coefficients of the carrier, interpolated linearly between the reaction
        /// volumes configured for it (the nearest end outside their range).
        /// </summary>
        /// <param name="carrier">The carrier.</param>
        /// <param name="reactionVolume">The reaction volume in µl.</param>
        /// <returns>True if the carrier has shoot configurations.</returns>
        public bool InitializeThermalCoefficients(string carrier, double reactionVolume)
        {
            List<ShootConfig> configs = (this.ShootConfigs ?? new List<ShootConfig>())
                .Where(config => string.Equals(config.Carrier, carrier, StringComparison.OrdinalIgnoreCase))
                .ToList();
            if (configs.Count == 0)
            {
                return false;
            }

            this.AirHeatingThermalCoefficient = Interpolate(configs, reactionVolume, config => config.AirHeatingThermalCoefficient);
            this.AirCoolingThermalCoefficient = Interpolate(configs, reactionVolume, config => config.AirCoolingThermalCoefficient);
            this.SampleHeatingThermalCoefficient = Interpolate(configs, reactionVolume, config => config.SampleHeatingThermalCoefficient);
            this.SampleCoolingThermalCoefficient = Interpolate(configs, reactionVolume, config => config.SampleCoolingThermalCoefficient);
            this.InitializedCarrier = carrier;
            this.InitializedReactionVolume = reactionVolume;
            return true;
        }

        /// <summary>
        /// Interpolates one coefficient over the reaction volume.
        /// </summary>
        /// <param name="configs">The configurations of the carrier.</param>
        /// <param name="reactionVolume">The reaction volume.</param>
        /// <param name="coefficient">Selects the coefficient.</param>
        /// <returns>The coefficient at the volume.</returns>
        private static double Interpolate(List<ShootConfig> configs, double reactionVolume, Func<ShootConfig, double> coefficient)
        {
            if (configs.Count == 1)
            {
                return coefficient(configs[0]);
            }

            var interpolator = new Interpolator(false);
            foreach (ShootConfig config in configs)
            {
                interpolator.AddPoint(config.ReactionVolume, coefficient(config));
            }

            return interpolator.LookupY(reactionVolume);
        }

        /// <summary>
        /// Reads a list from the XML file named under a key.
        /// </summary>
        /// <typeparam name="T">The type of the items.</typeparam>
        /// <param name="keyFilePathDictionary">The file paths by key.</param>
        /// <param name="key">The key.</param>
        /// <param name="rootElementName">The name of the file's root element.</param>
        /// <returns>The items.</returns>
        private static List<T> Load<T>(IDictionary<string, string> keyFilePathDictionary, string key, string rootElementName)
        {
            string path;
            if (!keyFilePathDictionary.TryGetValue(key, out path))
            {
                throw new ConfigurationErrorsException(string.Format(CultureInfo.CurrentCulture, Errors.Configuration_KeyNotFound_Format, key, VALRIFENApplicationConfigurations.ApplicationConfigurations));
            }

            if (string.IsNullOrEmpty(path))
            {
                throw new ConfigurationErrorsException(string.Format(CultureInfo.CurrentCulture, Errors.Configuration_FileNotDefined_Format, key));
            }

            string fullPath = Path.IsPathRooted(path) ? path : Path.Combine(DriverFolder, path);
            if (!File.Exists(fullPath))
            {
                throw new ConfigurationErrorsException(string.Format(CultureInfo.CurrentCulture, Errors.Configuration_FileNotFound_Format, Path.GetFileName(fullPath), Path.GetDirectoryName(fullPath)));
            }

            var serializer = new XmlSerializer(typeof(List<T>), new XmlRootAttribute(rootElementName));
            using (Stream stream = File.OpenRead(fullPath))
            {
                return (List<T>)serializer.Deserialize(stream);
            }
        }
    }
}
