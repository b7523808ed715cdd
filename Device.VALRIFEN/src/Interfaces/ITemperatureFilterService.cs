/*
 * Declares a temperature filter service that exposes tube, filtered tube, OTV-corrected chamber
 * and target temperatures as settable doubles. Initialize takes OTV points, a carrier, a time base
 * and a default reaction volume, and UpdateTemperatureFilter takes an IRotorGeneMachineStatus.
 */
namespace Device.VALRIFEN.Interfaces
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using Device.VALRIFEN.ObjectModel;
    using Device.VALRIFEN.TemperatureFilter;
    using Device.VALRIFEN.ThermalModel;
    using Device.VALRIFEN.Utility;

    public interface ITemperatureFilterService
    {
        double TubeTemperature { get; set; }

        double FilteredTubeTemperature { get; set; }

        double OTVCorrectedChamberTemperature { get; set; }

        [SuppressMessage(
            "Microsoft.Naming",
            "CA1702:CompoundWordsShouldBeCasedCorrectly",
            MessageId = "TargetTemperature",
            Justification = "MR: The casing is correct.")]
        double CurrentTargetTemperature { get; set; }

        bool IsInitialized { get; set; }

        /// <summary>
        /// Typed as the concrete OtvInterpolator class, not IOtvInterpolator.
        /// </summary>
        OtvInterpolator OtvInterpolator { get; set; }

        void Initialize(List<OTVPoint> otvPoints, string carrier, ITimeBase timeBase, double defaultReactionVolume);

        void UpdateTemperatureFilter(IRotorGeneMachineStatus machineStatus);
    }
}
