/*
 * Declares the configuration store for optics configurations, rotor calibrations, firmware
 * versions, rotor types and shoot configurations, together with thermal model version values and
 * four thermal coefficients. Configure takes a string-to-string dictionary,
 * ConfigureThermalVersion takes a firmware version, and InitializeThermalCoefficients takes a
 * carrier and a reaction volume. The versions, coefficients and initialized carrier and volume are
 * read-only here, so they can only be changed from inside an implementation.
 */
namespace Device.VALRIFEN.Interfaces
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using Device.VALRIFEN.Configuration;
    using Device.VALRIFEN.Enums;
    using Device.VALRIFEN.ThermalModel;

    using FirmwareVersion = Device.Infrastructure.ObjectModel.FirmwareVersion;

    public interface IRotorGeneConfigurations
    {
        ThermalModelVersion ThermalVersion { get; }

        ThermalModelVersion ThermalVersionOverride { get; }

        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "MR: Refactoring of signature is not feasible.")]
        List<OpticsConfiguration> OpticsConfigurations { get; set; }

        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "MR: Refactoring of signature is not feasible.")]
        List<RotorCalibration> RotorCalibrations { get; set; }

        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "MR: Refactoring of signature is not feasible.")]
        List<FirmwareVersion> FirmwareVersions { get; set; }

        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "MR: Refactoring of signature is not feasible.")]
        List<RotorType> RotorTypes { get; set; }

        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Configs",
            Justification = "MR: Refactoring of signature is not feasible.")]
        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "Reviewed")]
        List<ShootConfig> ShootConfigs { get; set; }

        string InitializedCarrier { get; }

        double InitializedReactionVolume { get; }

        double AirHeatingThermalCoefficient { get; }

        double AirCoolingThermalCoefficient { get; }

        double SampleHeatingThermalCoefficient { get; }

        double SampleCoolingThermalCoefficient { get; }

        /// <summary>
        /// Takes a carrier string and a reaction volume, the same types as IDeviceService.Carrier
        /// and ReactionVolume, and reports its outcome as a bool.
        /// </summary>
        bool InitializeThermalCoefficients(string carrier, double reactionVolume);

        void Configure(IDictionary<string, string> keyFilePathDictionary);

        void ConfigureThermalVersion(FirmwareVersion firmwareVersion);
    }
}
