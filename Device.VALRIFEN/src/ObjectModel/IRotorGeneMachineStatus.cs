/*
 * Declares a read-only view of a machine status reading. It covers the current step, chamber and
 * ambient temperatures, a set of fault and state flags, and a timestamp; Log writes the status to
 * an IDeviceLogger passed in by the caller.
 */
namespace Device.VALRIFEN.ObjectModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Device.VALRIFEN.Steps;
    using Device.ApplicationInterface.ExpectedInterfaces;

    public interface IRotorGeneMachineStatus
    {
        Step CurrentStep { get; }

        bool IsAlive { get; }

        double ChamberTemperature { get; }

        double AmbientTemperature { get; }

        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Comms",
            Justification = "MR: The spelling is correct.")]
        bool CommsError { get; }

        bool DetectorMotorJammed { get; }

        bool RotorStalledOrStopped { get; }

        bool SourceMotorJammed { get; }

        bool AirTemperatureOver140 { get; }

        [SuppressMessage(
             "Microsoft.Naming",
             "CA1709:IdentifiersShouldBeCasedCorrectly",
             MessageId = "FET",
             Justification = "FET is the correct spelling of this abbreviation.")]
        bool FETTemperatureOver70 { get; }

        bool ThermistorOpenCircuit { get; }

        bool DoingTemperatureControl { get; }

        bool LastAcquisitionReady { get; }

        bool RotorSpinning { get; }

        /// <summary>
        /// The only settable member, so anyone holding the status can change this flag;
        /// IDeviceService also exposes a separate TemperatureReady property of its own.
        /// </summary>
        bool TemperatureReady { get; set; }

        bool LidOpen { get; }

        bool WatchdogReset { get; }

        bool CoolingFlapOpen { get; }

        DateTime Timestamp { get; }

        void Log(IDeviceLogger logger);
    }
}
