/*
 * Adapts a cycler connection and a cycling engine to IDeviceController: it connects on a named
 * port, tracks the device identity the cycler reports, checks run profiles against that identity,
 * and starts and steers runs. ConnectToCyclerOnPort resolves and opens a fresh connection. The
 * connection's DeviceInfoChanged callback sets DeviceInfo, from which CyclerConnected is derived.
 * IsRunProfileCompatible and OpticsConfigurationForDevice match the identity to the engine's
 * configured firmware and optics, and ExecuteRunProfile translates the profile, resets per-run
 * engine state and starts the run. Cycler and engine callbacks are relayed as the controller's own
 * events, and errors go through NotifyErrorOccurrenceOrRecovery.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Device.ApplicationInterface.Events;
using Device.ApplicationInterface.ExpectedInterfaces;
using Device.ApplicationInterface.ObjectModel;
using Device.ApplicationInterface.ObjectModel.DeviceRunProfile;
using Device.ApplicationInterface.VALRIFEN;
using Device.Infrastructure.ObjectModel;
using Device.VALRIFEN.Configuration;
using Device.VALRIFEN.Events;
using Device.VALRIFEN.Interfaces;
using Device.VALRIFEN.Resources;
using Device.VALRIFEN.Steps;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using VALRIFENEngineState = Device.VALRIFEN.Interfaces.EngineState;
using CycleStep = Device.ApplicationInterface.ObjectModel.DeviceRunProfile.CycleStep;

namespace Device.VALRIFEN.Services
{
    /// <summary>
    /// Main class of the VALRIFEN device controller.
    /// Implements members that handle events occurring in the cycler connection and RotorGeneEngine. On invocation,
    /// these events are passed onto the application layer.
    /// </summary>
    public partial class VALRIFENDeviceController : IDeviceController, INotifyPropertyChanged
    {
        private const string NoCyclerConnectedPortName = "No Cycler connected";
        /// <summary>
        /// Firmware level the device must be IsAbove before a profile using the "VALRIFENCarrier"
        /// carrier counts as compatible; read only in IsRunProfileCompatible.
        /// </summary>
        private readonly IFirmwareVersion _valrifenCarrierMinimumFirmwareVersion;
        /// <summary>
        /// Container from which ConnectToCyclerOnPort resolves a new ICyclerConnection on every
        /// call.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Backing field for CyclerConnection; write it through that property so the
        /// DeviceInfoChanged subscription follows whichever connection is current.
        /// </summary>
        private ICyclerConnection _cyclerConnection;
        private IDeviceInfo _deviceInfo;
        private string _selectedPortName;
        /// <summary>
        /// Derived from DeviceInfo: true only while DeviceInfo holds a non-empty serial number.
        /// Disconnect also clears it directly.
        /// </summary>
        private bool _cyclerConnected;
        private ILoggerFacade _logger;
        /// <summary>
        /// Receives run and compatibility messages, tagged with the instrument serial through
        /// InstrumentScopeIdentifier.
        /// </summary>
        private IDeviceLogger _deviceLogger;

        #region EventHandlers
        public event EventHandler<DeviceStateChangedEventArgs> DeviceStateChanged;
        public event EventHandler<ErrorOccurredEventArgs> ErrorOccurrenceOrRecovery;
        public event EventHandler<FluorescenceDataAcquiredEventArgs> FluorescenceDataAcquired;
        public event EventHandler<AutogainChangedEventArgs> AutogainChanged;
        public event EventHandler<GainPerAcquisitionAcquiredEventArgs> GainPerAcquisitionAcquired;
        public event EventHandler<RunProgressEventArgs> RunProgressEvent;
        public event EventHandler<StepSkippedEventArgs> StepSkippedEvent
        {
            add { }
            remove { }
        }
        public event EventHandler<TemperatureInfoChangedEventArgs> TemperatureChangedEvent;
        public event EventHandler<RunFinishedEventArgs> RunFinished;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// The setter raises PropertyChanged only when the value actually flips. Disconnect writes
        /// false here and then clears DeviceInfo, which writes false again, yet listeners are
        /// notified at most once.
        /// </summary>
        public bool CyclerConnected
        {
            get
            {
                return _cyclerConnected;
            }
            private set
            {
                if (_cyclerConnected != value)
                {
                    _cyclerConnected = value;
                    OnPropertyChanged(RalsatraRexResources.DP_RGQDC_CyclerConnected);
                }
            }
        }

        [SuppressMessage( "Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Microsoft.Practices.Composite.Logging.ILoggerFacade.Log(System.String,Microsoft.Practices.Composite.Logging.Category,Microsoft.Practices.Composite.Logging.Priority)",
            Justification = "MR: This will be fixed in DALSARIO-2946.")]
       [ExcludeFromCodeCoverage]
        public IDeviceInfo DeviceInfo
        {
            get
            {
                return _deviceInfo;
            }
            private set
            {
                // Reference comparison: assigning the same object again does nothing, while an
                // equal but distinct object counts as a change.
                if (_deviceInfo != value)
                {
                    if (this._deviceInfo != null)
                    {
                        _logger.Log("Executing properties changed to None from: " + _deviceInfo.SerialNumber, Category.Info, Priority.Low);
                    }

                    if (value != null)
                    {
                        _logger.Log("Property raised on DeviceInfo with serial number: " + value.SerialNumber, Category.Info, Priority.Low);
                    }

                    // The field is assigned before CyclerConnected is recomputed, so a listener
                    // reacting to CyclerConnected already sees the new DeviceInfo. That
                    // notification is raised before the DeviceInfo one.
                    _deviceInfo = value;
                    // Example: a DeviceInfo with an empty serial number still replaces the old one
                    // but leaves CyclerConnected false, which makes IsRunProfileCompatible return
                    // false.
                    CyclerConnected = _deviceInfo != null
                                        && !String.IsNullOrEmpty(_deviceInfo.SerialNumber);

                    OnPropertyChanged(RalsatraRexResources.DP_RGQDC_DeviceInfo);
                }
            }
        }

        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            private set
            {
                // Unlike the other setters, this one notifies even when the port name is
                // unchanged.
                _selectedPortName = value;
                OnPropertyChanged(RalsatraRexResources.DP_RGQDC_SelectedPortName);
            }
        }

        private ICyclerConnection CyclerConnection
        {
            get
            {
                return _cyclerConnection;
            }
            set
            {
                // Detaching from the previous connection stops a replaced connection from pushing
                // device info into this controller. Only DeviceInfoChanged moves here; the data
                // and error events are attached in ConnectToCyclerOnPort.
                if (_cyclerConnection != null)
                {
                    _cyclerConnection.DeviceInfoChanged -= OnCyclerConnectionDeviceInfoChanged;
                }

                _cyclerConnection = value;
                if (value != null)
                {
                    _cyclerConnection.DeviceInfoChanged += OnCyclerConnectionDeviceInfoChanged;
                }
            }
        }

        public string OpticalConfigurationDescription
        {
            get
            {
                // Falls back to an empty string, not null, when no single optics configuration
                // matches the device.
                string opticsConfigDesc = string.Empty;
                OpticsConfiguration deviceConfiguration = OpticsConfigurationForDevice;
                if (deviceConfiguration != null)
                {
                    opticsConfigDesc = deviceConfiguration.Description;
                }
                return opticsConfigDesc;
            }
        }

        private List<OpticsConfiguration> AvailableOpticsConfigurations
        {
            get
            {
                // Read from the engine's configuration on every access; nothing is cached here.
                return RotorGeneEngine.DeviceService.RotorGeneConfigurations.OpticsConfigurations;
            }
        }

        public OpticsConfiguration OpticsConfigurationForDevice
        {
            get
            {
                // Without a connection that has reported its identity there is no key to match
                // against.
                if (CyclerConnection == null || CyclerConnection.DeviceInfo == null)
                {
                    return null;
                }

                // Matching compares the device's OpticsConfigurationKey with each configuration's
                // OpticsValue.
                OpticsConfiguration[] configs = AvailableOpticsConfigurations.Where(
                    o => o.OpticsValue == CyclerConnection.DeviceInfo.OpticsConfigurationKey).ToArray();
                // Anything but exactly one match counts as unknown. With zero matches, or with two
                // configurations sharing one OpticsValue, the result is null and
                // IsOpticsConfigCompatible stays false.
                if (configs.Count() != 1)
                {
                    return null;
                }

                return configs.First();
            }
        }

        [ExcludeFromCodeCoverage]
        private ICyclingEngine RotorGeneEngine { get; set; }

        [ExcludeFromCodeCoverage]
        public bool IsFirmwareCompatible { get; private set; }

        [ExcludeFromCodeCoverage]
        public bool IsOpticsConfigCompatible { get; private set; }

        [ExcludeFromCodeCoverage]
        public bool IsCarrierCompatible { get; private set; }

        [SuppressMessage( "Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        [SuppressMessage( "Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Device.ApplicationInterface.ExpectedInterfaces.IDeviceLogger.Info(System.String)", Justification = "MR: This will be fixed in DALSARIO-2946.")]
        [ExcludeFromCodeCoverage]
        public void ExecuteRunProfile(ITranslatedRunProfile runProfile)
        {
            var valrifenRunProfileFactory = new VALRIFENRunProfileFactory();
            // This line runs before the try block, so DeviceInfo must already be set; an exception
            // here reaches the caller rather than ErrorOccurrenceOrRecovery.
            _deviceLogger.InstrumentScopeIdentifier = DeviceInfo.SerialNumber;
            _deviceLogger.Info("Entering the ExecuteRunProfile method.");

            List<Step> deviceRunProfile;
            try
            {
                // Translation needs the device's optics configuration. If it throws, nothing on
                // the engine has been changed yet and the catch reports the failure.
                deviceRunProfile =
                valrifenRunProfileFactory.TranslateRunProfile(runProfile, OpticsConfigurationForDevice);

                // Set some fields on a per-run basis
                RotorGeneEngine.DeviceService.Carrier = runProfile.Carrier;
                RotorGeneEngine.DeviceService.CarrierSize = runProfile.CarrierSize;
                _deviceLogger.Info("Cycler initialized with carrier size: " + runProfile.CarrierSize);
                RotorGeneEngine.DeviceService.ReactionVolume = runProfile.ReactionVolume;

                // initialize objects that require a new for each run
                RotorGeneEngine.DeviceService.InitializeObservationSetProvider();
                RotorGeneEngine.DeviceService.InitializeTemperatureFilter();
                // Clearing the gain list means it starts empty for this run.
                RotorGeneEngine.GainValuesPerAcquisition.Clear();

                _deviceLogger.Info("Initializing data collector context.");
                // StartRun comes last, after carrier, volume and the per-run objects are in place,
                // so the engine starts with this profile's settings.
                RotorGeneEngine.StartRun(deviceRunProfile);
                _deviceLogger.Info("Exiting the ExecuteRunProfile method.");
            }

            catch (Exception exception)
            {
                // Every exception inside the try, from translation through StartRun, is reported
                // as a run-fatal unexpected exception instead of propagating.
                NotifyErrorOccurrenceOrRecovery(ErrorId.UnexpectedExceptionType, ErrorSeverity.RunFatal, exception);
            }
        }

        /// <summary>
        /// These four commands pass straight to the engine; they add no connection or run-state
        /// checks of their own.
        /// </summary>
        public void AddFiveCycles()
        {
            RotorGeneEngine.AddFiveCyclesToCurrentCycling();
        }

        public void AddFiveDegreesToMelt()
        {
            RotorGeneEngine.AddFiveDegreesToCurrentMelt();
        }

        public void SkipRestOfPhase()
        {
            RotorGeneEngine.SkipCurrentPhase();
        }

        public void StopRun(bool stoppedByUser)
        {
            RotorGeneEngine.StopRun(stoppedByUser);
        }

        [SuppressMessage( "Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "LY: This will be fixed in DALSARIO-2946.")]
        [SuppressMessage( "Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "LY: This will be fixed in DALSARIO-2946.")]
        [ExcludeFromCodeCoverage]
        public bool IsRunProfileCompatible(ITranslatedRunProfile runProfile)
        {
            // All three flags are reset first, so when the cycler is not connected each of them
            // reads false after the early return.
            IsFirmwareCompatible = false;
            IsOpticsConfigCompatible = false;
            IsCarrierCompatible = false;

            if (!CyclerConnected)
            {
                return false;
            }
     
            // The allowed range comes from the engine's configured firmware list, using
            // FirmwareVersion's own ordering for Max and Min.
            FirmwareVersion maxFirmwareVersion = RotorGeneEngine.DeviceService.RotorGeneConfigurations.FirmwareVersions.Max();
            FirmwareVersion minFirmwareVersion = RotorGeneEngine.DeviceService.RotorGeneConfigurations.FirmwareVersions.Min();

            // Passes when the device version IsAbove the lowest configured version and is not
            // IsAbove the highest one.
            IsFirmwareCompatible = DeviceInfo.FirmwareVersion.IsAbove(minFirmwareVersion) 
                && !DeviceInfo.FirmwareVersion.IsAbove(maxFirmwareVersion);

            if (!IsFirmwareCompatible)
            {
                _deviceLogger.ErrorFormat(RalsatraRexResources.ERR_RunProfileNotCompatibleWithInstrumentFirmware, DeviceInfo.FirmwareVersion, minFirmwareVersion, maxFirmwareVersion);
            }

            // Each check runs and logs even when an earlier one failed, so the three flags report
            // their own results independently to the caller.
            List<int> sourceIds = GetSourceIds(runProfile);
            List<int> detectorIds = GetDetectorIds(runProfile);

            // Without exactly one matching optics configuration this flag keeps the false set at
            // the start.
            OpticsConfiguration opticsConfiguration = OpticsConfigurationForDevice;
            if (opticsConfiguration != null)
            {
                IsOpticsConfigCompatible = opticsConfiguration.CheckSourcesAndDetectorsExist(sourceIds, detectorIds);
            }

            if (!IsOpticsConfigCompatible)
            {
                _deviceLogger.Error(RalsatraRexResources.ERR_RunProfileNotCompatibleWithInstrumentChannels);
            }

            // Check for special firmware if the selected run profile contains optional carrier
            if (runProfile.Carrier == "VALRIFENCarrier")
            {
                // For this carrier name only, matched exactly and case-sensitively, the device
                // firmware must be IsAbove the configured carrier minimum.
                IsCarrierCompatible = DeviceInfo.FirmwareVersion.IsAbove(_valrifenCarrierMinimumFirmwareVersion);
            }
            else
            {
                IsCarrierCompatible = true; // Only this carrier needs special firmware, any other carrier is always compatible
            }
            if (!IsCarrierCompatible)
            {
                _deviceLogger.ErrorFormat(RalsatraRexResources.ERR_RunProfileNotCompatibleWithInstrumentCarriers, runProfile.Carrier, DeviceInfo.FirmwareVersion);
            }

            // Combined only after all logging is done; true only when firmware, optics and carrier
            // all passed.
            return IsFirmwareCompatible && IsOpticsConfigCompatible && IsCarrierCompatible;
        }

        /// <summary>
        /// Collects the detector id of every acquisition in Cycling steps and Melt phases. Other
        /// phase types add nothing, duplicates are kept, and a profile without acquisitions gives
        /// an empty list. Example: two cycling steps that each acquire on a channel with detector 3
        /// yield [3, 3].
        /// </summary>
        [ExcludeFromCodeCoverage]
        private List<int> GetDetectorIds(ITranslatedRunProfile runProfile)
        {
            var detectorIds = new List<int>();

            foreach (IRunPhase phase in runProfile.RunPhases)
            {
                var cyclingPhase = phase as Cycling;
                if (cyclingPhase != null)
                {
                    foreach (CycleStep step in cyclingPhase.CycleSteps)
                    {
                        foreach (Acquisition aqu in step.Acquisitions)
                        {
                            detectorIds.Add(aqu.Channel.DetectorId);
                        }
                    }
                }

                var meltPhase = phase as Melt;
                if (meltPhase != null)
                {
                    foreach (Acquisition aqu in meltPhase.Acquisitions)
                    {
                        detectorIds.Add(aqu.Channel.DetectorId);
                    }
                }
            }

            return detectorIds;
        }

        /// <summary>
        /// Same walk as GetDetectorIds but collects each channel's EmitterId, so the two lists line
        /// up entry for entry in phase and acquisition order.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private List<int> GetSourceIds(ITranslatedRunProfile runProfile)
        {
            var sourceIds = new List<int>();

            foreach (IRunPhase phase in runProfile.RunPhases)
            {
                var cyclingPhase = phase as Cycling;
                if (cyclingPhase != null)
                {
                    foreach (CycleStep step in cyclingPhase.CycleSteps)
                    {
                        foreach (Acquisition aqu in step.Acquisitions)
                        {
                            sourceIds.Add(aqu.Channel.EmitterId);
                        }
                    }
                }

                var meltPhase = phase as Melt;
                if (meltPhase != null)
                {
                    foreach (Acquisition aqu in meltPhase.Acquisitions)
                    {
                        sourceIds.Add(aqu.Channel.EmitterId);
                    }
                }
            }

            return sourceIds;
        }

        [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "deviceInfo", Justification = "MR: This behaviour has been verified.")]
        [SuppressMessage( "Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "deviceInfo", Justification = "MR: This behaviour has been verified.")]
        [SuppressMessage( "Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Microsoft.Practices.Composite.Logging.ILoggerFacade.Log(System.String,Microsoft.Practices.Composite.Logging.Category,Microsoft.Practices.Composite.Logging.Priority)", Justification = "Not feasible")]
        public void ConnectToCyclerOnPort(string portName)
        {
            // A new connection object is resolved on every call, and assigning it through
            // CyclerConnection drops the DeviceInfoChanged subscription of any previous
            // connection.
            CyclerConnection = _container.Resolve<ICyclerConnection>();
            
            // Handlers are attached before Open so that data, autogain and errors raised while
            // opening already reach this controller.
            CyclerConnection.FluorescenceDataAcquired += OnCyclerFluorescenceDataAcquired;
            CyclerConnection.AutogainChanged += OnCyclerAutogainChanged;
            CyclerConnection.VALRIFENConnectionErrorEvent += OnCyclerConnectionError;
            
            // A DeviceInfoChanged raised during Open sets DeviceInfo through
            // OnCyclerConnectionDeviceInfoChanged, which is why _deviceInfo is checked right
            // after.
            CyclerConnection.Open(portName);

            // A connection error while opening may already have disconnected this controller.
            if (CyclerConnection != null && CyclerConnection.IsOpen)
            {
                SelectedPortName = portName;
                if (_deviceInfo != null)
                {
                    _deviceLogger.InstrumentScopeIdentifier = DeviceInfo.SerialNumber;
                }
                else
                {
                    _logger.Log(
                        "DeviceInfo is null so we cannot access it's SerialNumber",
                        Category.Debug, Priority.Low);
                }

                // While a run is ongoing the engine is not re-initialized with the new connection
                // and is left as it is.
                if (!RotorGeneEngine.IsRunOngoing)
                {
                    RotorGeneEngine.Initialize(CyclerConnection);
                    // Removing the handler before adding it keeps it attached only once, even
                    // after several connects.
                    RotorGeneEngine.GainPerAcquisitionAcquired -= OnEngineGainPerAcquisitionAcquired;
                    RotorGeneEngine.GainPerAcquisitionAcquired += OnEngineGainPerAcquisitionAcquired;
                }
            }
        }

        public void Disconnect()
        {
            if (CyclerConnection != null)
            {
                // The old connection is closed before the property setter detaches its
                // DeviceInfoChanged handler.
                CyclerConnection.Close();
            }

            CyclerConnection = null;
            SelectedPortName = string.Empty;
            // Cleared directly as well as through DeviceInfo below, so it ends false even when
            // DeviceInfo was already null. With no connection at all, the method only resets
            // state.
            CyclerConnected = false;
            DeviceInfo = null;
        }

        /// <summary>
        /// Used by every public property setter, with names taken from resource strings. The
        /// handler is copied to a local so an unsubscribe between the check and the call cannot
        /// lead to a null invocation; the relays below do the same.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Relays the cycler's sender and arguments unchanged to FluorescenceDataAcquired
        /// subscribers.
        /// </summary>
        private void OnCyclerFluorescenceDataAcquired(object sender, FluorescenceDataAcquiredEventArgs e)
        {
            EventHandler<FluorescenceDataAcquiredEventArgs> handler = FluorescenceDataAcquired;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void OnCyclerAutogainChanged(object sender, AutogainChangedEventArgs e)
        {
            EventHandler<AutogainChangedEventArgs> handler = AutogainChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Attached to the engine in ConnectToCyclerOnPort; forwards the original sender and
        /// arguments.
        /// </summary>
        private void OnEngineGainPerAcquisitionAcquired(object sender, GainPerAcquisitionAcquiredEventArgs e)
        {
            EventHandler<GainPerAcquisitionAcquiredEventArgs> handler = GainPerAcquisitionAcquired;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        [ExcludeFromCodeCoverage]
        private void OnCyclerConnectionDeviceInfoChanged(object sender, string propertyName, object property)
        {
            // Only a change named by the same resource key used for the DeviceInfo property is
            // handled; other property names are ignored.
            if (propertyName == RalsatraRexResources.DP_RGQDC_DeviceInfo)
            {
                var deviceInfo = property as IDeviceInfo;
                // A null or non-IDeviceInfo value is ignored, so this path never clears
                // DeviceInfo; Disconnect does that.
                if (deviceInfo != null)
                {
                    DeviceInfo = deviceInfo;
                }
            }
        }

        private void OnCyclerConnectionError(object sender, VALRIFENConnectionErrorEventArgs e)
        {
            // An error before the cycler told its identity: no cycler answers on this port.
            if (!CyclerConnected)
            {
                // ErrorObject is passed on only if it is an Exception, otherwise as null. Once
                // CyclerConnected is true, this handler forwards nothing.
                NotifyErrorOccurrenceOrRecovery(ErrorId.ConnectionPortNotAvailable, ErrorSeverity.UnrecoverableCyclerDisconnected, e.ErrorObject as Exception);
            }
        }

        [ExcludeFromCodeCoverage]
        private void OnCyclingEngineStateChanged(object sender, VALRIFENEngineStateChangedEventArgs eventArgs)
        {
            if (eventArgs != null)
            {
                // Engine states map one to one onto DeviceState: None to NotReady, Ready to Ready,
                // ExecutingRun to Running, Error to Error. Any other state, and null arguments,
                // raise nothing.
                switch (eventArgs.State)
                {
                    case VALRIFENEngineState.None:
                        if (DeviceStateChanged != null)
                        {
                            DeviceStateChanged(this, new DeviceStateChangedEventArgs(DeviceState.NotReady));
                        }

                        break;
                    case VALRIFENEngineState.Ready:
                        if (DeviceStateChanged != null)
                        {
                            DeviceStateChanged(this, new DeviceStateChangedEventArgs(DeviceState.Ready));
                        }

                        break;
                    case VALRIFENEngineState.ExecutingRun:
                        if (DeviceStateChanged != null)
                        {
                            DeviceStateChanged(this, new DeviceStateChangedEventArgs(DeviceState.Running));
                        }

                        break;
                    case VALRIFENEngineState.Error:
                        if (DeviceStateChanged != null)
                        {
                            DeviceStateChanged(this, new DeviceStateChangedEventArgs(DeviceState.Error));
                        }

                        break;
                }
            }
        }

        [ExcludeFromCodeCoverage]
        private void OnRunProgressChanged(object sender, RunProgressEventArgs e)
        {
            // The run progress and temperature relays replace the sender with this controller,
            // unlike the cycler relays, which keep the original sender.
            EventHandler<RunProgressEventArgs> handler = RunProgressEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        [ExcludeFromCodeCoverage]
        void OnTemperatureInfoChanged(object sender, TemperatureInfoChangedEventArgs e)
        {
            EventHandler<TemperatureInfoChangedEventArgs> handler = TemperatureChangedEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        [ExcludeFromCodeCoverage]
        private void NotifyErrorOccurrenceOrRecovery(ErrorId errorId, ErrorSeverity errorSeverity, Exception exception)
        {
            // Single outlet for both error occurrence and recovery. The exception argument may be
            // null, as it is from OnDeviceErrorOccurred and OnErrorRecovery.
            EventHandler<ErrorOccurredEventArgs> errorOccurredEventHandler = ErrorOccurrenceOrRecovery;
            if (errorOccurredEventHandler != null)
            {
                errorOccurredEventHandler(this, new ErrorOccurredEventArgs(errorId, errorSeverity, exception));
            }
        }

        [ExcludeFromCodeCoverage]
        private void OnDeviceErrorOccurred(object sender, ErrorId currentErrorId, ErrorSeverity currentErrorSeverity)
        {
            NotifyErrorOccurrenceOrRecovery(currentErrorId, currentErrorSeverity, null);
        }

        [ExcludeFromCodeCoverage]
        private void OnDeviceControllerExceptionOccurred(object sender, Exception exception)
        {
            // Reported the same way as the catch in ExecuteRunProfile: an unexpected exception
            // with run-fatal severity.
            NotifyErrorOccurrenceOrRecovery(ErrorId.UnexpectedExceptionType, ErrorSeverity.RunFatal, exception);
        }

        [ExcludeFromCodeCoverage]
        private void OnErrorRecovery(object sender, ErrorId errorId, ErrorSeverity errorSeverity)
        {
            NotifyErrorOccurrenceOrRecovery(errorId, errorSeverity, null);
        }

        [ExcludeFromCodeCoverage]  
        private void OnRunFinishedEvent(object sender, RunFinishedType runFinishedType)
        {
            // Wraps the bare RunFinishedType in RunFinishedEventArgs, with this controller as the
            // sender.
            EventHandler<RunFinishedEventArgs> runFinished = RunFinished;

            if (runFinished != null)
            {
                runFinished(this, new RunFinishedEventArgs(runFinishedType));
            }
        }
    }
}
