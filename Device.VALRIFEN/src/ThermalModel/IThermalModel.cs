/*
 * Declares a thermal model with a settable version and version override. It computes a compensated
 * shoot from the thermal type, the target, current and ambient temperatures, reaction and oil
 * volumes, and two calibration providers.
 */
namespace Device.VALRIFEN.ThermalModel
{
    using System.Diagnostics.CodeAnalysis;

    using Device.VALRIFEN.Enums;
    using Device.VALRIFEN.Utility;

    public interface IThermalModel
    {
        ThermalModelVersion ThermalVersion { get; set; }

        ThermalModelVersion ThermalVersionOverride { get; set; }

        [SuppressMessage(
                "Microsoft.Naming",
                "CA1702:CompoundWordsShouldBeCasedCorrectly",
                MessageId = "targetTemperature",
                Justification = "MR: The casing is correct.")]
        double GetCompensatedShoot(
                ThermalType thermalType,
                double targetTemperature,
                double currentTemperature,
                double ambientAirTemperature,
                double reactionVolume,
                double oilVolume,
                IShootCalibrationsProvider shootCalibrationsProvider,
                IObservationSetProvider observationSetProvider);
    }
}
