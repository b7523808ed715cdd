using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading;
using Device.ApplicationInterface.Events;
using Device.ApplicationInterface.ExpectedInterfaces;
using Device.ApplicationInterface.IO;
using Device.ApplicationInterface.VALRIFEN;
using Device.ApplicationInterface.ObjectModel;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.MitavikAuth.Model;
using Dalsario.Device.Resources;
using static Dalsario.Device.Resources.Errors;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.DataTypes;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.Instrument;
using Dalsario.Infrastructure.Events.Run;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.AuditTrail;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.ObjectModel.Enums;

namespace Dalsario.Device.Services
{
    /// <summary>
    /// Coordinates one cycler at a time. Ports that appear while a controller is already held are
    /// queued in portList. The next queued port is tried once the held controller is dropped
    /// (its port disappears or it reports the cycler disconnected).
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1506:AvoidExcessiveClassCoupling",
        Justification = "AB: refactoring needed.")]
    public class CyclerManager : ServiceBase, ICyclerManager, INotifyPropertyChanged
    {
        /// <summary>
        /// List which keeps track of Ports, when a device could not be connected.
        /// </summary>
        private readonly List<string> portList;

        /// <summary>
        /// Unity container instance which is used to create new <see cref="IDeviceController"/> instances.
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// The instance of the <see cref="IEventAggregator"/>.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// Instance of the <see cref="IRalsatraLoggerFacade"/> which is used for logging diagnostic output within DalsarioRPM.Device.
        /// </summary>
        private readonly IRalsatraLoggerFacade logger;

        /// <summary>
        /// The instance of the <see cref="ILoggerFacade"/>.
        /// </summary>
        private readonly ILoggerFacade loggerFacade;

        /// <summary>
        /// The instance of the <see cref="IDeviceLogger"/>.
        /// </summary>
        private readonly IDeviceLogger loggerDevice;

        /// <summary>
        /// Backup field for the currently used <see cref="IDeviceController"/>.
        /// </summary>
        private IDeviceController currentRunMachine;

        /// <summary>
        /// Backup field for the current instrument state.
        /// </summary>
        private CyclerStates currentInstrumentState;

        /// <summary>
        /// Backup field for the property to save the state of the instrument for later use.
        /// </summary>
        private CyclerStates lastInstrumentState;

        /// <summary>
        /// Flag which indicates whether a cycler error is unconfirmed
        /// </summary>
        private bool unconfirmedCyclerError;

        /// <summary>
        /// Flag which indicates whether the CM has been initialized
        /// </summary>
        private bool cyclerManagerInitialized;

        /// <summary>
        /// Flag that indicates if the cycler is being disconnected
        /// </summary>
        private bool isCyclerBeingDisconnected;

        /// <summary>
        /// String which holds the serial number of the connected cycler, if there is any. Defaults to <code>string.empty</code>.
        /// </summary>
        private string connectedCyclerSerialNumber;

        /// <summary>
        /// Backing field for the <see cref="PropertyChanged"/> event.
        /// </summary>
        private PropertyChangedEventHandler serialPortScanner_PropertyChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="CyclerManager"/> class.
        /// </summary>
        /// <param name="container">
        /// Unity container instance which is used to create new <see cref="IDeviceController"/> instances.
        /// </param>
        /// <param name="logger">
        /// Instance of the <see cref="IRalsatraLoggerFacade"/> which is used for logging diagnostic output within DalsarioRPM.Device.
        /// </param>
        /// <param name="eventAggregator">
        /// The instance of the <see cref="IEventAggregator"/>.
        /// </param>
        /// <param name="serialPortScanner">
        /// The <see cref="ISerialPortScanner"/> implementation which will be used to find Cycler devices.
        /// </param>
        /// <param name="loggerFacade">
        /// The <see cref="ILoggerFacade"/> used to log information.
        /// </param>
        /// <param name="loggerDevice">
        /// The <see cref="IDeviceLogger"/> used to but on the error console.
        /// <see cref="IDeviceLogger"/>
        /// </param>
        public CyclerManager(
            IUnityContainer container,
            IRalsatraLoggerFacade logger,
            IEventAggregator eventAggregator,
            ISerialPortScanner serialPortScanner,
            ILoggerFacade loggerFacade,
            IDeviceLogger loggerDevice)
            : base(eventAggregator, logger)
        {
            this.portList = new List<string>();
            this.connectedCyclerSerialNumber = string.Empty;
            this.eventAggregator = eventAggregator;
            this.logger = logger;
            this.loggerFacade = loggerFacade;
            this.loggerDevice = loggerDevice;
            this.container = container;
            this.SerialPortScanner = serialPortScanner;
            this.CurrentCyclerState = CyclerStates.Offline;
            this.UnconfirmedCyclerError = false;
            this.isCyclerBeingDisconnected = false;
        }

        #region M - Properties

        /// <summary>
        /// Gets the <see cref="ISerialPortScanner"/> instance which is used to find
        /// Cycler devices.
        /// </summary>
        public ISerialPortScanner SerialPortScanner { get; private set; }

        /// <summary>
        /// Gets the <see cref="IDeviceController"/> instance to communicate with the connected Cycler.
        /// </summary>
        public IDeviceController CurrentDeviceController
        {
            get
            {
                return this.currentRunMachine;
            }

            private set
            {
                // A controller is wired up only when it differs from the held one, so handlers are
                // never attached twice to the same instance.
                if (value != null && this.currentRunMachine != value)
                {
                    this.currentRunMachine = value;
                    // The initial state reflects whether the new controller already reports a
                    // connection. A controller that is not yet connected starts as Offline.
                    this.CurrentCyclerState = this.currentRunMachine.CyclerConnected ? CyclerStates.Ready : CyclerStates.Offline;
                    this.currentRunMachine.DeviceStateChanged += this.OnDeviceStateChanged;
                    this.currentRunMachine.ErrorOccurrenceOrRecovery += this.OnErrorOccurred;
                    this.currentRunMachine.RunFinished += this.OnRunfinished;
                    this.currentRunMachine.FluorescenceDataAcquired += this.OnFluorescenceDataAcquired;
                    this.currentRunMachine.GainPerAcquisitionAcquired += this.OnGainPerAcquisitionAcquired;
                    this.currentRunMachine.AutogainChanged += this.OnAutogainChanged;
                    this.currentRunMachine.RunProgressEvent += this.OnRunProgressChanged;
                    this.currentRunMachine.TemperatureChangedEvent += this.OnTemperatureDataAcquired;
                    // A freshly attached controller is not being disconnected. Clearing the flag
                    // re-enables the disconnect paths in OnPortsRemoved and OnErrorOccurred.
                    this.isCyclerBeingDisconnected = false;
                    this.OnPropertyChanged("CurrentDeviceController");
                }

                // Setting null only drops the reference. DisconnectCycler detaches all handlers
                // before it assigns null.
                if (value == null && this.currentRunMachine != null)
                {
                    this.currentRunMachine = null;
                    this.OnPropertyChanged("CurrentDeviceController");
                }
            }
        }

        /// <summary>
        /// Gets the current state of the Cycler and therefore the whole system.
        /// </summary>
        /// <remarks>
        /// <strong>UI only changes 'commands'</strong>: <see cref="DataTypes.CyclerStates.Running"/>, <see cref="DataTypes.CyclerStates.ErrorConfirmed"/>; otherwise UI updates on <see cref="Events.Instrument.CyclerStateChangedEvent"/>.
        /// <see cref="Events.Instrument.CyclerStateChangedEvent"/>; <see cref="Events.Instrument.CyclerErrorConfirmedEvent"/>
        /// </remarks>
        public CyclerStates CurrentCyclerState
        {
            get
            {
                return this.currentInstrumentState;
            }

            private set
            {
                // Assigning the current value again is a no-op, so lastInstrumentState is left
                // untouched.
                if (this.currentInstrumentState != value)
                {
                    // The last state is stored without any Error flag. Confirming
                    // the error can then restore the state as the device last reported it.
                    this.lastInstrumentState = value & ~CyclerStates.Error;
                    this.currentInstrumentState = value;

                    if (this.UnconfirmedCyclerError)
                    {
                        // Always have to show error state when we have an unconfirmed cycler error
                        if ((this.currentInstrumentState & CyclerStates.Error) != CyclerStates.Error)
                        {
                            // While an error is unconfirmed, every new state keeps the Error flag.
                            // For example, Ready becomes Ready | Error until
                            // OnCyclerErrorConfirmed clears the flag.
                            this.currentInstrumentState = this.currentInstrumentState | CyclerStates.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether an not confirmed error is pending.
        /// </summary>
        public bool UnconfirmedCyclerError
        {
            get
            {
                return this.unconfirmedCyclerError;
            }

            private set
            {
                if (this.unconfirmedCyclerError != value)
                {
                    this.unconfirmedCyclerError = value;
                    if (this.unconfirmedCyclerError)
                    {
                        // The subscription is made only while an error is pending, and it is
                        // removed again on confirmation. The third argument keeps a strong
                        // reference, so the handler stays alive while subscribed.
                        this.eventAggregator.GetEvent<CyclerErrorConfirmed>().Subscribe(this.OnCyclerErrorConfirmed, ThreadOption.UIThread, true);
                    }
                    else
                    {
                        this.eventAggregator.GetEvent<CyclerErrorConfirmed>().Unsubscribe(this.OnCyclerErrorConfirmed);

                        // Reset the state to its last known state, because the error has been confirmed
                        this.CurrentCyclerState = this.lastInstrumentState;

                        // The modules have to know that the error has been confirmed and the state to which the instrument has switch back.
                        var eventArgs = new CyclerStateChangedEventArgs { CyclerState = this.CurrentCyclerState };
                        // This is published even if the restored state equals the current one, so
                        // listeners always learn that the error was confirmed.
                        this.EventAggregator.GetEvent<CyclerStateChangedEvent>().Publish(eventArgs);
                    }
                }
            }
        }

        #endregion M - Properties

        #region M - Event handling

        /// <summary>
        /// Event handler method of the event which occurs everytime
        /// the <see cref="SerialPortScanner"/> detects hardware which usually
        /// means a cycler has been connected to the machine.
        /// </summary>
        /// <param name="sender">
        /// The object which raised the event.
        /// </param>
        /// <param name="eventArgs">
        /// The event arguments holding the information about the cyclers
        /// that were added.
        /// </param>
        private void OnPortsAdded(object sender, SerialPortChangedEventArgs eventArgs)
        {
            // The attempt returns false only while a controller is already held. The port is then
            // remembered for a later retry.
            foreach (var portToConnectTo in eventArgs.PortNames)
            {
                if (!this.TryConnectToCyclerOnPort(portToConnectTo))
                {
                    this.portList.Add(portToConnectTo);
                }
            }
        }

        /// <summary>
        /// Event handler method of the event which occurs everytime
        /// the <see cref="SerialPortScanner"/> detects that a cycler
        /// port has been removed from the machine.
        /// </summary>
        /// <param name="sender">
        /// The object that raised the event.
        /// </param>
        /// <param name="eventArgs">
        /// The event arguments holding information about the cyclers
        /// that were removed.
        /// </param>
        private void OnPortsRemoved(object sender, SerialPortChangedEventArgs eventArgs)
        {
            // Ports that are gone are dropped from the retry queue, so they are never tried later.
            foreach (var port in eventArgs.PortNames)
            {
                if (this.portList.Contains(port))
                {
                    this.portList.Remove(port);
                }
            }

            // check the removed ports for current cycler port
            if (!this.isCyclerBeingDisconnected && this.CurrentDeviceController != null
                && !this.SerialPortScanner.PortIds.Contains(this.CurrentDeviceController.SelectedPortName))
            {
                //// release the cycler
                this.DisconnectCycler();

                //// try the next port from portlist
                this.TryNextQueuedPort();
            }
        }

        /// <summary>
        /// Event handler method of the event which occurs everytime
        /// the <see cref="IDeviceController"/> changes its state.
        /// </summary>
        /// <param name="sender">
        /// The object which raised the event.
        /// </param>
        /// <param name="e">
        /// The event arguments holding the new cycler state.
        /// </param>
        [SuppressMessage(
            "Microsoft.Globalization",
            "CA1303:Do not pass literals as localized parameters",
            Justification = "CD No need to change.",
            MessageId = "Microsoft.Practices.Composite.Logging.ILoggerFacade.Log(System.String,Microsoft.Practices.Composite.Logging.Category,Microsoft.Practices.Composite.Logging.Priority)")]
        private void OnDeviceStateChanged(object sender, DeviceStateChangedEventArgs e)
        {
            // This placeholder text is logged when the device reports no serial number.
            var serialNumber = "SerialNumber";
            // The Error case keeps the current state's flags and adds Error. All other cases
            // replace the state outright.
            CyclerStates newState = this.CurrentCyclerState;

            if (this.currentRunMachine.DeviceInfo != null)
            {
                this.loggerDevice.InstrumentScopeIdentifier = this.currentRunMachine.DeviceInfo.SerialNumber;
                // This logs the state held before this event is applied, not the new one.
                this.loggerDevice.Debug(Messages.CyclerManager_SettingsStatusTo + this.currentInstrumentState);
                if (!string.IsNullOrEmpty(this.currentRunMachine.DeviceInfo.SerialNumber))
                {
                    serialNumber = this.currentRunMachine.DeviceInfo.SerialNumber;
                }
            }

            switch (e.State)
            {
                case global::Device.ApplicationInterface.Events.DeviceState.Offline:
                    newState = CyclerStates.Offline;
                    this.loggerFacade.Log(Messages.CyclerManager_StateMachine_Offline + serialNumber, Category.Info, Priority.Low);
                    break;
                case global::Device.ApplicationInterface.Events.DeviceState.Ready:
                    newState = CyclerStates.Ready;
                    this.loggerFacade.Log(Messages.CyclerManager_StateMachine_Ready + serialNumber, Category.Info, Priority.Low);
                    break;
                case global::Device.ApplicationInterface.Events.DeviceState.Running:
                    newState = CyclerStates.Running;
                    this.loggerFacade.Log(Messages.CyclerManager_StateMachine_Running + serialNumber, Category.Info, Priority.Low);
                    break;
                case global::Device.ApplicationInterface.Events.DeviceState.Error:
                    // The flag is raised before the state is assigned at the end of this method.
                    // The CurrentCyclerState setter then keeps the Error flag in place.
                    this.UnconfirmedCyclerError = true;
                    newState = newState | CyclerStates.Error; // Bitwise OR
                    this.loggerFacade.Log(Messages.CyclerManager_StateMachine_Error + serialNumber, Category.Info, Priority.Low);
                    break;
                default:
                    // Any device state not listed above maps to None.
                    newState = CyclerStates.None;
                    this.loggerFacade.Log(Messages.CyclerManager_StateMachine_None + serialNumber, Category.Info, Priority.Low);
                    break;
            }

            this.CurrentCyclerState = newState;
            var eventArgs = new CyclerStateChangedEventArgs { CyclerState = this.CurrentCyclerState };
            // Published on every device state event, even when the resulting state did not change.
            this.EventAggregator.GetEvent<CyclerStateChangedEvent>().Publish(eventArgs);
        }

        /// <summary>
        /// Method that accepts the data of a particular points and
        /// forwards that to a more general event.
        /// </summary>
        /// <param name="sender">
        /// The object which raised this event.
        /// </param>
        /// <param name="args">
        /// The <see cref="FluorescenceDataAcquiredEventArgs"/> instance containing the
        /// FluorescenceData.
        /// </param>
        private void OnFluorescenceDataAcquired(object sender, global::Device.ApplicationInterface.Events.FluorescenceDataAcquiredEventArgs args)
        {
            this.EventAggregator.GetEvent<Dalsario.Infrastructure.Events.Run.FluorescenceDataAcquiredEvent>().Publish(
                new Infrastructure.Events.Run.FluorescenceDataAcquiredEventArgs(args.Acquisition.AcquisitionPointID, args.FluorescenceData, args.Timestamp));
        }

        /// <summary>
        /// Method that accepts the gain of a particular points and
        /// forwards that to a more general event.
        /// </summary>
        /// <param name="sender">
        /// The object which raised this event.
        /// </param>
        /// <param name="args">
        /// The <see cref="GainPerAcquisitionAcquiredEventArgs"/> instance containing the
        /// GainPerAcquisition.
        /// </param>
        private void OnGainPerAcquisitionAcquired(object sender, global::Device.ApplicationInterface.Events.GainPerAcquisitionAcquiredEventArgs args)
        {
            this.EventAggregator.GetEvent<GainPerAcquisitionAcquiredEvent>().Publish(
                new Infrastructure.Events.Run.GainPerAcquisitionAcquiredEventArgs(args.GainPerAcquisition));
        }

        /// <summary>
        /// Method that accepts the autogain from the device controller and
        /// forwards that to a more general event.
        /// </summary>
        /// <param name="sender">
        /// The object which raised this event.
        /// </param>
        /// <param name="args">
        /// The <see cref="AutogainChangedEventArgs"/> instance containing the AutogainChangedEventArgs.
        /// </param>
        private void OnAutogainChanged(object sender, global::Device.ApplicationInterface.Events.AutogainChangedEventArgs args)
        {
            // Values are copied across directly. The enums are mapped by name, and unknown status
            // or type values become Invalid or None.
            var eventArgs = new Dalsario.Infrastructure.Events.Run.AutogainChangedEventArgs
            {
                GainValue = args.GainValue,
                AcquisitionId = args.AcquisitionId,
                Tubes = args.Tubes,
                Fluorescence = args.Fluorescence
            };

            switch (args.AutogainStatus)
            {
                case global::Device.ApplicationInterface.Enums.AutogainStatus.UpToGain:
                    eventArgs.AutogainStatus = Dalsario.ObjectModel.Enums.AutogainStatus.TooLow;
                    break;
                case global::Device.ApplicationInterface.Enums.AutogainStatus.DownToGain:
                    eventArgs.AutogainStatus = Dalsario.ObjectModel.Enums.AutogainStatus.TooHigh;
                    break;
                case global::Device.ApplicationInterface.Enums.AutogainStatus.NoChange:
                    eventArgs.AutogainStatus = Dalsario.ObjectModel.Enums.AutogainStatus.Finished;
                    break;
                default:
                    eventArgs.AutogainStatus = Dalsario.ObjectModel.Enums.AutogainStatus.None;
                    break;
            }

            switch (args.AutogainType)
            {
                case global::Device.ApplicationInterface.Enums.AutogainType.Flourescence:
                    eventArgs.AutogainType = Dalsario.ObjectModel.Enums.AutogainType.Cycling;
                    break;
                case global::Device.ApplicationInterface.Enums.AutogainType.Melt:
                    eventArgs.AutogainType = Dalsario.ObjectModel.Enums.AutogainType.Melt;
                    break;
                default:
                    eventArgs.AutogainType = Dalsario.ObjectModel.Enums.AutogainType.None;
                    break;
            }

            this.EventAggregator.GetEvent<AutogainChangedEvent>().Publish(eventArgs);
        }

        /// <summary>
        /// Method that accepts the data of a particular time and
        /// forwards that to a more general event.
        /// </summary>
        /// <param name="sender">
        /// The object which raised this event.
        /// </param>
        /// <param name="eventArgs">
        /// The <see cref="TemperatureInfoChangedEventArgs"/> instance containing the
        /// temperature info.
        /// </param>
        private void OnTemperatureDataAcquired(
            object sender,
            global::Device.ApplicationInterface.Events.TemperatureInfoChangedEventArgs eventArgs)
        {
            this.EventAggregator.GetEvent<TemperatureInfoChangedEvent>()
                .Publish(new Infrastructure.Events.Run.TemperatureInfoChangedEventArgs(
                                        eventArgs.Timestamp,
                                        eventArgs.ChamberTemperature,
                                        eventArgs.AmbientTemperature,
                                        eventArgs.TubeTemperature,
                                        eventArgs.FilteredTubeTemperature));
        }

        /// <summary>
        /// Propagates run progress events coming from the <see cref="DeviceController"/> to the upper layer.
        /// </summary>
        /// <param name="sender">
        /// The object which raised this event.
        /// </param>
        /// <param name="args">
        /// The <see cref="DalsarioRPM.Device.ApplicationInterface.Events.RunProgressEventArgs"/> instance containing the RunProgressEventArgs.
        /// </param>
        private void OnRunProgressChanged(object sender, global::Device.ApplicationInterface.Events.RunProgressEventArgs args)
        {
            var eventArgs = new Infrastructure.Events.Run.RunProgressEventArgs(
                args.IndexOfCompletedPhase,
                args.IndexOfCompletedCycle,
                args.IndexOfCompletedStep);

            this.EventAggregator.GetEvent<Infrastructure.Events.Run.RunProgressEvent>().Publish(eventArgs);
        }

        /// <summary>
        /// Method that accepts the occurrence of an error from the device controller
        /// and forwards that to a more general event.
        /// </summary>
        /// <exception cref="DeviceControllerException">Thrown if the error that happened has the error
        /// id MachineErrorLimitExceeded.</exception>
        /// <param name="sender">
        /// The object which raised this event.
        /// </param>
        /// <param name="args">
        /// The <see cref="ErrorOccurredEventArgs"/> instance containing the OnErrorOccurred.
        /// </param>
        private void OnErrorOccurred(object sender, ErrorOccurredEventArgs args)
        {
            // Before the exception is rethrown, the run on the controller registered in the
            // container is stopped. The exception then propagates into the code that raised
            // ErrorOccurrenceOrRecovery.
            if (args.ErrorId == ErrorId.MachineErrorLimitExceeded)
            {
                // Additional call to the device controller save the cycler from damages (for now)
                this.container.Resolve<ICyclerManager>().CurrentDeviceController.StopRun(false);
                this.Logger.Log(RalsatraLogCategory.HardwareCommunication, args.DeviceControllerException);
                throw args.DeviceControllerException;
            }

            var isLogMessageError = true;
            var errorOccurAndCouldBeReceived = true;

            // How severity is handled: Disconnected triggers a disconnect and publishes nothing
            // here. NotUsable is logged at Info level, written to the system audit trail and shown
            // in the UI. Usable is logged at Info level only. All other severities are logged at
            // Error level.
            switch (args.ErrorSeverity)
            {
                case global::Device.ApplicationInterface.Events.ErrorSeverity.UnrecoverableCyclerDisconnected:
                    // The check prevents a second DisconnectCycler while one is already running,
                    // for example when the controller reports the loss after the port was removed.
                    if (!this.isCyclerBeingDisconnected)
                    {
                        this.DisconnectCycler();
                        this.TryNextQueuedPort();
                    }

                    break;
                case global::Device.ApplicationInterface.Events.ErrorSeverity.UnrecoverableCyclerNotUsable:
                    isLogMessageError = false;
                    errorOccurAndCouldBeReceived = false;
                    break;
                case global::Device.ApplicationInterface.Events.ErrorSeverity.UnrecoverableCyclerUsable:
                    isLogMessageError = false;
                    break;
            }

            // get connected cycler - for deserialization purposes
            var cyclerSerialNumber = string.Empty;
            // The serial number stays empty if no controller or device info is present. After a
            // disconnect the controller is null at this point.
            if (this.CurrentDeviceController != null && this.CurrentDeviceController.DeviceInfo != null)
            {
                cyclerSerialNumber = this.CurrentDeviceController.DeviceInfo.SerialNumber;
            }

            // A disconnect is reported by DisconnectCycler itself, and only when a run was active.
            // It is not mapped or published again here.
            if (args.ErrorSeverity != global::Device.ApplicationInterface.Events.ErrorSeverity.UnrecoverableCyclerDisconnected)
            {
                var mappedErrorSeverity = this.MapErrorSeverity(args.ErrorSeverity, cyclerSerialNumber);
                var mappedErrorDescription = this.MapErrorDescription(args.ErrorId);

                var logMessageBlock = new RalsatraMessage(MessageKeys.CyclerManager_ErrorSeverityAndDescriptionFormat, mappedErrorSeverity.ToString(CultureInfo.InvariantCulture), mappedErrorDescription.ToString(CultureInfo.InvariantCulture));
                Logger.Log(isLogMessageError ? RalsatraLogLevel.Error : RalsatraLogLevel.Information, RalsatraLogCategory.HardwareCommunication, logMessageBlock);

                // Only errors that leave the cycler unusable go to the system audit trail and the
                // UI error event.
                if (!errorOccurAndCouldBeReceived)
                {
                    // Log error
                    var systemAudotTrailService = this.container.Resolve<ISystemAuditTrailService>();
                    var systemAuditContextMessage = new RalsatraMessage(Messages.MessageKeys.DeviceError, logMessageBlock);
                    systemAudotTrailService.LogMessage(SystemAuditTrailContext.Device, systemAuditContextMessage);

                    // Propagate event to UI
                    this.EventAggregator.GetEvent<ErrorOccurredOnCyclerEvent>().Publish(new ErrorOccurredOnCyclerEventArgs(mappedErrorSeverity, mappedErrorDescription));
                }

                var cyclerErroroccurredEventArgs = new CyclerErrorOccurredEventArgs(
                    mappedErrorSeverity,
                    mappedErrorDescription,
                    isLogMessageError,
                    errorOccurAndCouldBeReceived);

                // Published for every severity except Disconnected, in addition to any UI event
                // above.
                this.EventAggregator.GetEvent<CyclerErrorOccurredEvent>().Publish(cyclerErroroccurredEventArgs);
            }
        }

        /// <summary>
        /// Method that accepts the end of a run.
        /// </summary>
        /// <param name="sender">
        /// The object which raised this event.
        /// </param>
        /// <param name="args">
        /// The <see cref="RunFinishedEventArgs"/> instance containing the OnRunfinished.
        /// </param>
        private void OnRunfinished(object sender, RunFinishedEventArgs args)
        {
            // An error ending sets the unconfirmed flag after the run-finished event is published.
            // Run-finished types not listed are ignored.
            switch (args.RunFinishedType)
            {
                case global::Device.ApplicationInterface.Events.RunFinishedType.Error:
                    this.EventAggregator.GetEvent<CMRunFinishedEvent>().Publish(RunFinishedTypeAppLayer.Error);
                    this.UnconfirmedCyclerError = true;
                    break;

                case global::Device.ApplicationInterface.Events.RunFinishedType.Aborted:
                    this.EventAggregator.GetEvent<CMRunFinishedEvent>().Publish(RunFinishedTypeAppLayer.Aborted);
                    break;
                case global::Device.ApplicationInterface.Events.RunFinishedType.Completed:
                    this.EventAggregator.GetEvent<CMRunFinishedEvent>().Publish(RunFinishedTypeAppLayer.Completed);
                    break;
            }
        }

        /// <summary>
        /// Converts a <see cref="ErrorSeverity"/> into a <see cref="RalsatraMessage"/>
        /// that has mapped the severity numbers to a human-readable form.
        /// </summary>
        /// <param name="severity">
        /// The severity to map to a human-readable <see cref="RalsatraMessage"/>.
        /// </param>
        /// <param name="serialNumber">
        /// The serial number of the cycler causing the error.
        /// </param>
        /// <returns>
        /// A <see cref="RalsatraMessage"/> that describes the <paramref name="severity"/> in a more
        /// human-readable way.
        /// </returns>
        private RalsatraMessage MapErrorSeverity(ErrorSeverity severity, string serialNumber)
        {
            // Returns null for any severity not listed.
            RalsatraMessage message = null;
            switch (severity)
            {
                case ErrorSeverity.InRecovery:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_ErrorInRecovery, serialNumber);
                    break;
                case ErrorSeverity.Recovered:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_ErrorRecovered, serialNumber);
                    break;
                case ErrorSeverity.UnrecoverableCyclerUsable:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_ErrorUnrecoverableCyclerUsable, serialNumber);
                    break;
                case ErrorSeverity.UnrecoverableCyclerDisconnected:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_ErrorUnrecoverableCyclerDisconnected, serialNumber);
                    break;
                case ErrorSeverity.UnrecoverableCyclerNotUsable:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_ErrorUnrecoverableCyclerNotUsable, serialNumber);
                    break;
            }

            return message;
        }

        /// <summary>
        /// Converts a <see cref="ErrorId"/> into a <see cref="RalsatraMessage"/>
        /// that has mapped the description numbers to a human-readable form.
        /// </summary>
        /// <param name="errorId">
        /// The error description to map to a human-readable <see cref="RalsatraMessage"/>.
        /// </param>
        /// <returns>
        /// A <see cref="RalsatraMessage"/> that describes the <paramref name="errorId"/> in a more
        /// human-readable way.
        /// </returns>
        private RalsatraMessage MapErrorDescription(ErrorId errorId)
        {
            // Returns null for any error id not listed. Both temperature out-of-time-span ids
            // share the same message key.
            RalsatraMessage message = null;
            switch (errorId)
            {
                case ErrorId.TemperatureOutOfTimeSpanWarning:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_TemperatureOutOfTimeSpanError);
                    break;
                case ErrorId.TemperatureOutOfTimeSpanError:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_TemperatureOutOfTimeSpanError);
                    break;
                case ErrorId.ThermistorOpenError:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_ThermistorOpenError);
                    break;
                case ErrorId.RotorStalledError:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_RotorStalledError);
                    break;
                case ErrorId.SetRotorSpeedFailedError:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_SetRotorSpeedFailedError);
                    break;
                case ErrorId.FETTemperatureOver70Error:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_FETTemperatureOver70Error);
                    break;
                case ErrorId.ChamberTemperatureOver140Error:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_ChamberTemperatureOver140Error);
                    break;
                case ErrorId.GeneralError:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_UndefinedError);
                    break;
                case ErrorId.ConnectionPortNotAvailable:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_ConnectionPortNotAvailable);
                    break;
                case ErrorId.UncompatibleDevicedetected:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_UncompatibleDevicedetectedError);
                    break;
                case ErrorId.MachineUnpluggedDuringRun:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_MachineUnpluggedDuringRunError);
                    break;
                case ErrorId.CommunicationError:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_CommunicationError);
                    break;
                case ErrorId.DetectorMotorJamError:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_DetectorMotorJamError);
                    break;
                case ErrorId.SourceMotorJamError:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_SourceMotorJamError);
                    break;
                case ErrorId.ChamberLidOpenDuringRun:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_ChamberLidOpenDuringRunError);
                    break;
                case ErrorId.InitializationError:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_InitializationError);
                    break;
                case ErrorId.TooManyMachineErrors:
                    message = new RalsatraMessage(MessageKeys.CyclerManager_TooManyMachineErrors);
                    break;
            }

            return message;
        }
        #endregion M - Event handling

        #region M - Subscription handling

        /// <summary>
        /// Initializes the serial port scanner.
        /// </summary>
        public void Initialize()
        {
            // Repeated calls do nothing. The flag is set before the ports are tried, so only one
            // connection pass runs.
            if (!this.cyclerManagerInitialized)
            {
                this.RegisterSerialPortEvents();

                this.cyclerManagerInitialized = true;

                // initialize the portlist with all ports that are configured so far
                foreach (var port in this.SerialPortScanner.PortIds)
                {
                    if (!this.TryConnectToCyclerOnPort(port))
                    {
                        this.portList.Add(port);
                    }
                }
            }
        }

        /// <summary>
        /// Registers the event handlers for the serial port scanner instance.
        /// </summary>
        private void RegisterSerialPortEvents()
        {
            this.SerialPortScanner.PortsAdded += this.OnPortsAdded;
            this.SerialPortScanner.PortsRemoved += this.OnPortsRemoved;
        }

        #endregion M - Subscription handling

        #region M - Device connection handling

        /// <summary>
        /// Accessor method to verify if a given run profile is compatible with the connected cycler as ther is no connection or the run 
        /// profile could not be translated.
        /// </summary>
        /// <param name="runProfile">
        /// The <see cref="RunProfile"/> instance which shall be verified to be compatible with the connected cycler.
        /// </param>
        /// <param name="tubes">
        /// Tubes used in the experiment to which runProfile belongs - needed to properly translate FlourescenceReadings step
        /// </param>
        /// <returns>
        /// True if the cycler connected is compatible with the current runiProile; otherwise false.
        /// </returns>
        public bool RunProfileCompatible(RunProfile runProfile, ObservableCollection<Tube> tubes)
        {
            // With no controller, no profile counts as compatible.
            if (this.CurrentDeviceController == null)
            {
                return false;
            }

            var adapter = this.container.Resolve<IRGQAdapter>();
            // The tubes are passed along because the adapter needs them to translate fluorescence
            // reading steps.
            ITranslatedRunProfile translatedProfile = adapter.TranslateDalsarioRunProfileToDeviceController(runProfile, tubes);

            return this.CurrentDeviceController.IsRunProfileCompatible(translatedProfile);
        }

        /// <summary>
        /// Tries to connect to Cycler on th given port. If the port is not available or the Cycler could not
        /// be reached the method will fail.
        /// </summary>
        /// <param name="port">
        /// The <see cref="string"/> port to connect to.
        /// </param>
        /// <returns>
        /// True if the Cycler was successfully connected; otherwise false.
        /// </returns>
        private bool TryConnectToCyclerOnPort(string port)
        {
            // Only one controller is held at a time. A false result means "already connected", not
            // that this port failed.
            if (this.CurrentDeviceController != null)
            {
                return false;
            }

            // Assigning the property attaches the device event handlers before the connection is
            // started, so early state and error events are not missed.
            this.CurrentDeviceController = this.container.Resolve<IDeviceController>();
            this.CurrentDeviceController.PropertyChanged += this.OnDeviceControllerPropertyChanged;
            this.CurrentDeviceController.ConnectToCyclerOnPort(port);

            // Returns true once a connection has been started, whatever its outcome. Failures
            // arrive later through events.
            return true;
        }

        /// <summary>
        /// Tries the next queued port, taken from the queue first, so a port without a cycler that
        /// fails at once is not tried again by the disconnect that its failure causes.
        /// </summary>
        private void TryNextQueuedPort()
        {
            var portToConnectTo = this.portList.FirstOrDefault();
            if (!string.IsNullOrEmpty(portToConnectTo))
            {
                this.portList.Remove(portToConnectTo);
                this.TryConnectToCyclerOnPort(portToConnectTo);
            }
        }

        /// <summary>
        /// Disconnects the in-use Cycler.
        /// </summary>
        private void DisconnectCycler()
        {
            // Set first, so re-entrant port-removed or disconnect-error notifications raised
            // during this method do not start another disconnect.
            this.isCyclerBeingDisconnected = true;
            // Detached before StopRun, so a run-finished notification from the controller is not
            // forwarded. This method publishes its own Error result instead.
            this.CurrentDeviceController.RunFinished -= this.OnRunfinished;

            // Equality is exact, so a state that carries the Error flag (Running | Error) does not
            // count as running here.
            if (this.CurrentCyclerState == CyclerStates.Running)
            {
                this.CurrentDeviceController.StopRun(false);

                var cyclerSerialNumber = string.Empty;
                if (this.CurrentDeviceController.DeviceInfo != null)
                {
                    cyclerSerialNumber = this.CurrentDeviceController.DeviceInfo.SerialNumber;
                }

                var mappedErrorSeverity = this.MapErrorSeverity(ErrorSeverity.UnrecoverableCyclerDisconnected, cyclerSerialNumber);
                var mappedErrorDescription = this.MapErrorDescription(ErrorId.MachineUnpluggedDuringRun);
                var cyclerErroroccurredEventArgs =
                    new CyclerErrorOccurredEventArgs(
                        mappedErrorSeverity,
                        mappedErrorDescription,
                        false,
                        false);
                this.EventAggregator.GetEvent<CyclerErrorOccurredEvent>().Publish(cyclerErroroccurredEventArgs);

                this.EventAggregator.GetEvent<CMRunFinishedEvent>().Publish(RunFinishedTypeAppLayer.Error);
                // This raises the unconfirmed flag before the state is set to Offline below, so
                // Offline is shown as Offline | Error until confirmed.
                this.UnconfirmedCyclerError = true;
            }

            // Notify cycler disconnect
            this.CurrentCyclerState = CyclerStates.Offline;
            var eventArgs = new CyclerStateChangedEventArgs();
            eventArgs.CyclerState = this.CurrentCyclerState;
            this.EventAggregator.GetEvent<CyclerStateChangedEvent>().Publish(eventArgs);

            this.CurrentDeviceController.Disconnect();
            this.CurrentDeviceController.PropertyChanged -= this.OnDeviceControllerPropertyChanged;
            this.CurrentDeviceController.DeviceStateChanged -= this.OnDeviceStateChanged;
            this.CurrentDeviceController.ErrorOccurrenceOrRecovery -= this.OnErrorOccurred;
            this.CurrentDeviceController.FluorescenceDataAcquired -= this.OnFluorescenceDataAcquired;
            this.currentRunMachine.AutogainChanged -= this.OnAutogainChanged;
            this.CurrentDeviceController.GainPerAcquisitionAcquired -= this.OnGainPerAcquisitionAcquired;
            this.CurrentDeviceController.RunProgressEvent -= this.OnRunProgressChanged;
            this.CurrentDeviceController.TemperatureChangedEvent -= this.OnTemperatureDataAcquired;

            // Clearing the reference last lets TryConnectToCyclerOnPort accept a new port again.
            this.CurrentDeviceController = null;
        }
        #endregion M - Device connection handling

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event raised when a property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free add: the combined delegate is swapped in only if the field still holds
                // the delegate that was read. Otherwise the loop retries with the newer value.
                PropertyChangedEventHandler preEventHandler = this.serialPortScanner_PropertyChanged;
                PropertyChangedEventHandler eventHandlerWithValueInserted;
                do
                {
                    eventHandlerWithValueInserted = preEventHandler;
                    PropertyChangedEventHandler eventHandlerWithReplacedValue =
                        (PropertyChangedEventHandler)Delegate.Combine(eventHandlerWithValueInserted, value);
                    preEventHandler =
                        Interlocked.CompareExchange(ref this.serialPortScanner_PropertyChanged, eventHandlerWithReplacedValue, eventHandlerWithValueInserted);
                } while (preEventHandler != eventHandlerWithValueInserted);
            }

            remove
            {
                // This uses the same compare-and-swap loop as add, so concurrent removes and adds
                // are not lost.
                PropertyChangedEventHandler preEventHandler = this.serialPortScanner_PropertyChanged;
                PropertyChangedEventHandler eventHandlerWithValueRemoved;
                do
                {
                    eventHandlerWithValueRemoved = preEventHandler;
                    PropertyChangedEventHandler eventHandlerWithReplacedValue =
                        (PropertyChangedEventHandler)Delegate.Remove(eventHandlerWithValueRemoved, value);
                    preEventHandler =
                        Interlocked.CompareExchange(ref this.serialPortScanner_PropertyChanged, eventHandlerWithReplacedValue, eventHandlerWithValueRemoved);
                } while (preEventHandler != eventHandlerWithValueRemoved);
            }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">
        /// The name of the property that has changed.
        /// </param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first, so a concurrent unsubscribe cannot null it
            // between the check and the call.
            PropertyChangedEventHandler handler = this.serialPortScanner_PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Event handler for the property changed event fired by the current cycler in compatibility mode.
        /// </summary>
        /// <remarks>
        /// CM provides interface compatibility for event CyclerManagerSerialNumberChangedEvent.
        /// </remarks>
        /// <param name="sender">
        /// The <see cref="IDeviceController"/> instance which has fired the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="PropertyChangedEventArgs"/> instance containing information on the property that has changed.
        /// </param>
        private void OnDeviceControllerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CyclerConnected")
            {
                // Listeners are notified before connectedCyclerSerialNumber is updated. When the
                // cycler disconnects, the field keeps the last connected serial number for the
                // audit entry.
                if (this.CurrentDeviceController.CyclerConnected)
                {
                    this.CheckRegisteredDevices(this.CurrentDeviceController.DeviceInfo);
                    this.OnPropertyChanged("SerialNumber");
                    this.connectedCyclerSerialNumber = this.CurrentDeviceController.DeviceInfo.SerialNumber;
                }

                // Logged for both connect and disconnect notifications.
                this.LogEventCyclerConnected(
                    this.connectedCyclerSerialNumber,
                    this.CurrentDeviceController.CyclerConnected);
            }
        }

        /// <summary>
        /// Logs info event regarding whether the cycler got connected or disconnected.
        /// </summary>
        /// <param name="serialNumber">
        /// The cycler serial number.
        /// </param>
        /// <param name="isConnected">
        /// Indicates whether cycler got connected or disconnected.
        /// </param>
        private void LogEventCyclerConnected(string serialNumber, bool isConnected)
        {
            var sessionController = this.container.Resolve<ISessionController>();
            UserInfo currentUser = sessionController.CurrentSession.CurrentUser;
            // The user name stays empty when no user is signed in.
            var userName = string.Empty;
            if (currentUser != null)
            {
                userName = currentUser.UserName;
            }

            var cyclerregistrationService = this.container.Resolve<ICyclerRegistrationService>();

            List<CyclerRegistration> registeredCyclerList = cyclerregistrationService.GetRegisteredCyclers();
            CyclerRegistration registeredCycler = registeredCyclerList.FirstOrDefault(x => x.SerialNumber == serialNumber);
            // The cycler name falls back to the serial number when no registration matches.
            var cyclerName = serialNumber;
            if (registeredCycler != null)
            {
                cyclerName = registeredCycler.Name;
            }

            // Log cycler connected/disconnected info
            var auditTrailLogger = container.Resolve<IAuditTrailLogger>();

            //// Log target with the device name
            var targetMessage = isConnected ? new RalsatraMessage(Messages.MessageKeys.CyclerConnected, cyclerName) : new RalsatraMessage(Messages.MessageKeys.CyclerDisconnected, cyclerName);

            auditTrailLogger.LogUserChanges(userName, targetMessage);
        }

        /// <summary>
        /// Hook for checking whether the currently connected device is registered;
        /// it performs no checks.
        /// </summary>
        /// <param name="deviceInfo">
        /// The <see cref="IDeviceInfo"/> instance of the connected device.
        /// </param>
        public void CheckRegisteredDevices(IDeviceInfo deviceInfo)
        {
        }

        /// <summary>
        /// Event handler for the confirmation of cycler error messages.
        /// </summary>
        /// <param name="args">
        /// The <see cref="EmptyEventArgument"/> instance containing the event data, without content.
        /// </param>
        private void OnCyclerErrorConfirmed(EmptyEventArgument args)
        {
            // Setting false restores the state saved before the error and publishes it. The setter
            // also unsubscribes this handler.
            this.UnconfirmedCyclerError = false;
        }
        #endregion
    }
}
