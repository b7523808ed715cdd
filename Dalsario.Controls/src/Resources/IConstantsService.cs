/*
 * Declares read-only default values and format strings for building run profiles. These cover a
 * start temperature, cycling, hold, touchdown and long range settings, and four parallel groups of
 * melt-type settings. Temperatures and deltas are doubles, while durations, holds and repetition
 * counts are ints.
 */
namespace Dalsario.Controls.Resources
{
    public interface IConstantsService
    {
        /// <summary>
        /// The only temperature typed as int; every other temperature here is a double.
        /// </summary>
        int RunProfileStartTemperature{ get; }

        string TemperatureInputFormat { get; }

        string DurationFormat { get; } 

        string SecondsInputFormat { get; } 

        /// <summary>
        /// A single step duration is shared by the three cycling step temperatures declared around
        /// it.
        /// </summary>
        int DefaultCyclingRepetitionCount{ get; }

        double DefaultCyclingStepTemperature1{ get; }

        int DefaultCyclingStepDuration{ get; }

        double DefaultCyclingStepTemperature2{ get; }

        double DefaultCyclingStepTemperature3{ get; }

        double DefaultHoldTemperature{ get; }

        int DefaultHoldDuration{ get; }

        double DefaultTouchdownTemperatureDelta{ get; }
        
        int DefaultTouchdownRepetitionCount{ get; }


        /// <summary>
        /// A double, unlike the int durations, so this delta can be fractional.
        /// </summary>
        double DefaultLongRangeDurationDelta{ get; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Justification = "KC: By design.")]
        int DefaultLongRangeRepetitionCount{ get; }

        /// <summary>
        /// This group and the three after it share one shape: start, end and delta as doubles and a
        /// hold as an int.
        /// </summary>
        double DefaultStartTemperatureMelt { get; }
        double DefaultEndTemperatureMelt { get; }
        double DefaultTemperatureDeltaMelt { get; }
        int DefaultHoldForMelt { get; }

        double DefaultStartTemperatureHRM { get; }
        double DefaultEndTemperatureHRM { get; }
        double DefaultTemperatureDeltaHRM { get; }
        int DefaultHoldForHRM { get; }

        double DefaultStartTemperatureHybrid { get; }
        double DefaultEndTemperatureHybrid { get; }
        double DefaultTemperatureDeltaHybrid { get; }
        int DefaultHoldForHybrid { get; }

        double DefaultStartTemperatureHRHybrid { get; }
        double DefaultEndTemperatureHRHybrid { get; }
        double DefaultTemperatureDeltaHRHybrid { get; }
        int DefaultHoldForHRHybrid { get; }
    }
}
