/*
 * Declares the device-level service contract. It gathers the configuration, thermal model, cycling
 * engine, machine status, temperature filter and time base behind one type, along with carrier,
 * reaction-volume and temperature-ready settings and the initialization entry points. All of these
 * dependencies except TimeBase have public setters, so they can be replaced after construction.
 */
namespace Device.VALRIFEN.Interfaces
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Device.VALRIFEN.Configuration;
    using Device.VALRIFEN.Enums;
    using Device.VALRIFEN.Events;
    using Device.VALRIFEN.ObjectModel;
    using Device.VALRIFEN.ThermalModel;
    using Device.VALRIFEN.Utility;

    public interface IDeviceService
    {
        event EventHandler<VALRIFENEngineStateChangedEventArgs> CyclingEngineStateChanged;

        [SuppressMessage(
             "Microsoft.Naming",
             "CA1710:IdentifiersShouldHaveCorrectSuffix",
             Justification = "MR: Behaviour has been verified and should not be changed.")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1009:DeclareEventHandlersCorrectly",
            Justification = "RV: Modification of event signature is not feasible now.")]
        event DeviceErrorOccurrenceEventHandler DeviceInitializationErrorEventHandler;

        IRotorGeneConfigurations RotorGeneConfigurations { get; set; }

        IThermalModel ThermalModel { get; set; }

        ICyclingEngine CyclingEngine { get; set; }

        IRotorGeneMachineStatus VALRIFENMachineStatus { get; set; }

        ITemperatureFilterService TemperatureFilterService { get; set; }

        ITimeBase TimeBase { get; }

        bool TemperatureReady { get; set; }

        bool TemperatureReadyActive { get; set; }

        string Carrier { get; set; }

        double ReactionVolume { get; set; }

        int CarrierSize { get; set; }

        void Initialize();

        void InitializeObservationSetProvider();

        /// <summary>
        /// Takes no parameters, unlike ITemperatureFilterService.Initialize, which needs OTV
        /// points, a carrier, a time base and a default reaction volume; none of those are passed
        /// through this call.
        /// </summary>
        void InitializeTemperatureFilter();

        [SuppressMessage(
            "Microsoft.Naming",
            "CA1702:CompoundWordsShouldBeCasedCorrectly",
            MessageId = "targetTemperature",
            Justification = "MR: The casing is correct.")]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Immediateshoot",
            Justification = "MR: The spelling is as it should be.")]
        double GetImmediateshoot(ThermalType thermalControl, double current, double targetTemperature);
    }
}
