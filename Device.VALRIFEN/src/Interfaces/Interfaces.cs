using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Device.ApplicationInterface.ObjectModel;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
using Device.VALRIFEN.Events;
using Device.VALRIFEN.ObjectModel;
using Device.VALRIFEN.Steps;
using Acquisition = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.Acquisition;
using Autogain = Device.ApplicationInterface.Events.AutogainChangedEventArgs;
using FluorescenceDataAcquired = Device.ApplicationInterface.Events.FluorescenceDataAcquiredEventArgs;
using GainPerAcquisitionAcquired = Device.ApplicationInterface.Events.GainPerAcquisitionAcquiredEventArgs;
using RunProgress = Device.ApplicationInterface.Events.RunProgressEventArgs;
using TemperatureInfoChanged = Device.ApplicationInterface.Events.TemperatureInfoChangedEventArgs;

namespace Device.VALRIFEN.Interfaces
{
    /// <summary>
    /// This interface is used by the CyclingEngine as a secondary interface to represent an acquisition step.
    /// </summary>
    public interface IAcquisitionStep
    {
        /// <summary>
        /// Processes the fluorescence by delegating RawData to FluorescenceData.
        /// </summary>
        void ProcessFluorescenceFromDevice();

        /// <summary>
        /// The raw data from the rotor gene.
        /// </summary>
        List<ushort> RawData { get; }
    }

    /// <summary>
    /// This interface is used when handling an Autogain step from the Cycling Engine.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "AutogainTimepoint should NEVER be None.")]
    public interface IAutogainStep
    {
        /// <summary>
        /// The Gain.
        /// </summary>
        double Gain { get; }

        /// <summary>
        /// What Acquisition (Before/After Every Step) in which this Gain Value should be associated.
        /// </summary>
        Acquisition Acquisition { get; }

        /// <summary>
        /// The Chamber Temperature.
        /// </summary>
        double ChamberTemperature { get; }
    }

    /// <summary>
    /// This interface es exposed to the CyclingEngine for interacting with CyclerConnection.
    /// </summary>
    public interface ICyclerConnection
    {
        /// <summary>
        /// The Port Name in which the cycler is connected to. 
        /// </summary>
        string PortName { get; }

        /// <summary>
        /// The value indicated whether or not the connection is open.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Indicates whether the Ping has been disabled.
        /// </summary>
        bool IsPulseCheckActive { get; }

        /// <summary>
        /// The Device Info.
        /// </summary>
        IDeviceInfo DeviceInfo { get; }

        /// <summary>
        /// Event representing information on the acquisition of the fluorescence data.
        /// </summary>
        event EventHandler<FluorescenceDataAcquired> FluorescenceDataAcquired;

        /// <summary>
        /// Event indicating that the Autogain has changed for a given step.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Autogain", Justification = "Autogain is spelled correctly.")]
        event EventHandler<Autogain> AutogainChanged;

        /// <summary>
        /// Gets the Rotor-Gene's current status.
        /// </summary>
        /// <returns>
        /// The Rotor-Gene's current status.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "RV: This is expected to be a method.")]
        RotorGeneMachineStatus GetMachineStatus();

        /// <summary>
        /// Enables the pulse check mechanism of the connection.
        /// </summary>
        void EnablePulseCheck();

        /// <summary>
        /// Disables the pulse check mechanism of the connection.
        /// </summary>
        void DisablePulseCheck();

        /// <summary>
        /// Opens the serial port on the provided connection.
        /// </summary>
        /// <param name="portName">
        /// The port Name.
        /// </param>
        /// <returns>
        /// A value indicating whether or not the open succeeded.
        /// </returns>
        bool Open(string portName);

        /// <summary>
        /// Closes the serial port.
        /// </summary>
        void Close();

        /// <summary>
        /// Executes the provided step.
        /// </summary>
        /// <param name="step">
        /// The step.
        /// </param>
        /// <returns>
        /// Whether or not the execution succeeded.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Step", Justification = "Reviewed")]
        bool Execute(Step step);

        /// <summary>
        /// Event indicating that the Connection state has changed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "RV: Modification of event is not feasible now.")]
        event StateChangedEventHandler ConnectionStateChanged;

        /// <summary>
        /// Indicates that Device Info has changed properties.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "RV: Modification of event is not feasible now.")]
        event PropertyChangedEventHandler DeviceInfoChanged;

        /// <summary>
        /// The Machine Status is available.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "RV: Modification of event is not feasible now.")]
        event MachineStatusEventHandler MachineStatusAvailable;

        /// <summary>
        /// Indicates that device errors detected(if any) are mitigated.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "RV: Modification of event is not feasible now.")]
        event DeviceErrorsResolvedEventHandler DeviceErrorsResolvedEvent;

        /// <summary>
        /// Raised when errors happened on the communication.
        /// </summary>
        event EventHandler<VALRIFENConnectionErrorEventArgs> VALRIFENConnectionErrorEvent;
    }

    /// <summary>
    /// This interface is exposed to the RGM ExperimentViewModel.
    /// </summary>
    public interface ICyclingEngine
    {
        /// <summary>
        /// Indicates whether or not a cycling is currently ongoing.
        /// </summary>
        bool IsRunOngoing { get; }

        /// <summary>
        /// The service communicating with RGM if a service is being used, null otherwise.
        /// </summary>
        IDeviceService DeviceService { get; set; }

        /// <summary>
        /// A Dictionary containing the Gain Value for each Acquisition.
        /// </summary>
        Dictionary<Acquisition, double> GainValuesPerAcquisition { get; }

        /// <summary>
        /// Gets or sets the cycler connection.
        /// </summary>
        ICyclerConnection CyclerConnection { get; set; }

        /// <summary>
        /// Initializes the cycling engine.
        /// </summary>
        /// <param name="connection">
        /// The cycler connection.
        /// </param>
        void Initialize(ICyclerConnection connection);

        /// <summary>
        /// Starts a run.
        /// </summary>
        /// <param name="steps">
        /// The steps associated with the run being started.
        /// </param>
        void StartRun(List<Step> steps);

        /// <summary>
        /// Stops a run.
        /// </summary>
        /// <param name="stoppedByUser">
        /// Whether or not the run was stopped by the user.
        /// </param>
        void StopRun(Boolean stoppedByUser);

        /// <summary>
        /// Add 5 cycles to the current run. This method is being used in tests to do a live change scenario.
        /// </summary>
        void AddFiveCyclesToCurrentCycling();

        /// <summary>
        /// Add 5 degrees to the current melt. This method is being used in tests to do a live change scenario.
        /// </summary>
        void AddFiveDegreesToCurrentMelt();

        /// <summary>
        /// Skips the current pre temp, cycling, or melt phase.
        /// </summary>
        void SkipCurrentPhase();

        /// <summary>
        /// Unregister event.
        /// </summary>
        void CleanUp();

        /// <summary>
        /// Event indicating that the cycling engine state has changed.
        /// </summary>
        event EventHandler<VALRIFENEngineStateChangedEventArgs> CyclingEngineStateChanged;

        /// <summary>
        /// Event indicating that the run progress has changed.
        /// </summary>
        event EventHandler<RunProgress> RunProgressChanged;

        /// <summary>
        /// Event indicating that the temperature information has changed.
        /// </summary>
        event EventHandler<TemperatureInfoChanged> TemperatureInfoChanged;

        /// <summary>
        /// Event indicating that the run has finished.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "MR: Behaviour has been verified and should not be changed.")]
        event RunFinishedEventHandler RunFinishedEvent;

        /// <summary>
        /// Event indicating that a device error has occurred.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "RV: Modification of signature event is not feasible now.")]
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "MR: Behaviour has been verified and should not be changed.")]
        event DeviceErrorOccurrenceEventHandler DeviceErrorOccurred;

        /// <summary>
        /// Event indicating that the mitigated Device Errors have recovered.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "RV: Modification of signature event is not feasible now.")]
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "MR: Behaviour has been verified and should not be changed.")]
        event DeviceErrorRecoveryHandler ErrorRecovery;

        /// <summary>
        /// A fatal Device Controller Exception occurred and is equivalent to a Device Error.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "RV: Modification of event signature is not feasible now.")]
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "MR: Behaviour has been verified and should not be changed.")]
        event DeviceControllerExceptionHandler DeviceControllerExceptionOccurred;

        /// <summary>
        /// Event indicating that the gain was acquired for a given acquisition.
        /// </summary>
        event EventHandler<GainPerAcquisitionAcquired> GainPerAcquisitionAcquired;
    }
}
