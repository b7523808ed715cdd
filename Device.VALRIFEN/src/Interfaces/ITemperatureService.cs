/*
 * Declares a temperature service with a read-only cooldown target and a settable target
 * temperature. It also has a method that returns a tube temperature for an
 * IRotorGeneMachineStatus.
 */
namespace Device.VALRIFEN.Interfaces
{
    using System.Diagnostics.CodeAnalysis;

    using Device.VALRIFEN.ObjectModel;

    public interface ITemperatureService
    {
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Cooldown",
            Justification = "MR: The spelling is correct.")]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1702:CompoundWordsShouldBeCasedCorrectly",
            MessageId = "TargetTemperature",
            Justification = "MR: The casing is corret.")]
        double CooldownTargetTemperature { get; }

        [SuppressMessage(
            "Microsoft.Naming",
            "CA1702:CompoundWordsShouldBeCasedCorrectly",
            MessageId = "TargetTemperature",
            Justification = "MR: The casing is correct.")]
        double TargetTemperature { get; set; }

        double GetTubeTemperature(IRotorGeneMachineStatus machineStatus);
    }
}
