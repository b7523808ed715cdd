using System;
using System.ComponentModel;
using Device.ApplicationInterface.Events;
using Device.ApplicationInterface.ObjectModel;

namespace Device.ApplicationInterface.VALRIFEN
{
    /// <summary>
    /// Device controller of one cycler: connects to it on a serial port, executes translated run
    /// profiles on it and passes its events on to the application layer. Raises
    /// <see cref="INotifyPropertyChanged.PropertyChanged"/> for <see cref="CyclerConnected"/>,
    /// <see cref="DeviceInfo"/> and <see cref="SelectedPortName"/>.
    /// </summary>
    public interface IDeviceController : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when the state of the cycler changes.
        /// </summary>
        event EventHandler<DeviceStateChangedEventArgs> DeviceStateChanged;

        /// <summary>
        /// Raised when an error occurs or the controller recovers from one.
        /// </summary>
        event EventHandler<ErrorOccurredEventArgs> ErrorOccurrenceOrRecovery;

        /// <summary>
        /// Raised when the fluorescence of an acquisition has been read.
        /// </summary>
        event EventHandler<FluorescenceDataAcquiredEventArgs> FluorescenceDataAcquired;

        /// <summary>
        /// Raised after each reading of an autogain step.
        /// </summary>
        event EventHandler<AutogainChangedEventArgs> AutogainChanged;

        /// <summary>
        /// Raised when the gains of the acquisitions of the run are known.
        /// </summary>
        event EventHandler<GainPerAcquisitionAcquiredEventArgs> GainPerAcquisitionAcquired;

        /// <summary>
        /// Raised when the run has completed a step.
        /// </summary>
        event EventHandler<RunProgressEventArgs> RunProgressEvent;

        /// <summary>
        /// Raised when the rest of a run phase has been skipped.
        /// </summary>
        event EventHandler<StepSkippedEventArgs> StepSkippedEvent;

        /// <summary>
        /// Raised when new temperatures have been read.
        /// </summary>
        event EventHandler<TemperatureInfoChangedEventArgs> TemperatureChangedEvent;

        /// <summary>
        /// Raised when the run has ended.
        /// </summary>
        event EventHandler<RunFinishedEventArgs> RunFinished;

        /// <summary>
        /// Gets a value indicating whether a cycler is connected (its serial number is known).
        /// </summary>
        bool CyclerConnected { get; }

        /// <summary>
        /// Gets the identity of the connected cycler; null if none is connected.
        /// </summary>
        IDeviceInfo DeviceInfo { get; }

        /// <summary>
        /// Gets the name of the serial port the controller is connected on.
        /// </summary>
        string SelectedPortName { get; }

        /// <summary>
        /// Gets the description of the optics configuration of the connected cycler; empty if unknown.
        /// </summary>
        string OpticalConfigurationDescription { get; }

        /// <summary>
        /// Connects to a cycler on the given serial port.
        /// </summary>
        /// <param name="portName">The name of the serial port.</param>
        void ConnectToCyclerOnPort(string portName);

        /// <summary>
        /// Closes the connection to the cycler.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Determines whether the connected cycler can execute a run profile (firmware, optics, carrier).
        /// </summary>
        /// <param name="runProfile">The translated run profile.</param>
        /// <returns>True if the run profile can be executed on the connected cycler.</returns>
        bool IsRunProfileCompatible(ITranslatedRunProfile runProfile);

        /// <summary>
        /// Starts a run with the given run profile.
        /// </summary>
        /// <param name="runProfile">The translated run profile.</param>
        void ExecuteRunProfile(ITranslatedRunProfile runProfile);

        /// <summary>
        /// Adds five cycles to the current cycling phase.
        /// </summary>
        void AddFiveCycles();

        /// <summary>
        /// Extends the current melt phase by five degrees.
        /// </summary>
        void AddFiveDegreesToMelt();

        /// <summary>
        /// Skips the rest of the current run phase.
        /// </summary>
        void SkipRestOfPhase();

        /// <summary>
        /// Stops the current run.
        /// </summary>
        /// <param name="stoppedByUser">True if the user stopped the run.</param>
        void StopRun(bool stoppedByUser);
    }
}
