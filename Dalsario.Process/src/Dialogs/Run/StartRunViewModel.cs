/*
 * Runs the modal dialog that confirms starting a run for an experiment, showing cycler details,
 * estimated runtime and the checks the user must satisfy before the OK command is allowed.
 * ShowDialog stores the experiment controller, fills the run-derived properties and resets the
 * locking-ring flag before showing the dialog, so it must be called before anything that reads
 * _controller. Cycler state arrives through CyclerStateChangedEvent between the OnPrepare
 * subscription and the OnRelease unsubscription, and is also read directly in OnActivate.
 * ComplexValidation reports a missing locking ring or an unavailable cycler and then recomputes
 * CanStartRun and refreshes the cycler-related bindings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Device.ApplicationInterface.VALRIFEN;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.DataTypes;
using Dalsario.Infrastructure.Events.Instrument;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.ObjectModel.Datatypes;
using Ralsatra.ApplicationFramework.Internationalization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using static Dalsario.Process.Resources.Errors;
using Dalsario.Process.Resources;

namespace Dalsario.Process.Dialogs.Run
{
    public class StartRunViewModel : ModalDialogViewModelBase, IStartRunViewModel
    {
        private readonly ISessionController _sessionController;
        private IExperimentController _controller;
        private string _operatorName;
        private double _estimatedRuntime;
        private bool _lockingRingAttached;
        private CyclerStates _cyclerStatus;
        private ILoggerFacade _logger;
        private ICyclerManager _cyclerManager;
        private bool _runHasAcquisitions;
        private bool _canStartRun;

        /// <summary>
        /// Set once per ShowDialog from the experiment's targets and the tubes of its first run; it
        /// is one of the three conditions CanStartRun needs.
        /// </summary>
        private bool _runHasSelectedTubesForTargets;

        public StartRunViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher,
                                  ISessionController sessionController, ILoggerFacade logger, ICyclerManager cyclerManager)
            : base(container, dispatcher, componentDispatcher)
        {
            CreateLocalCommands();

            DisplayName = Properties.Resources.StartRunNewExperimentStep;
            _sessionController = sessionController;
            // Status stays Unknown until OnActivate reads the manager or a state-changed event
            // arrives.
            _cyclerStatus = CyclerStates.Unknown;
            _logger = logger;
            _cyclerManager = cyclerManager;
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            IEventAggregator eventAggregator = Container.Resolve<IEventAggregator>();
            // Subscribing here and unsubscribing in OnRelease keeps the handler from running after
            // the dialog is released.
            eventAggregator.GetEvent<CyclerStateChangedEvent>().Subscribe(OnCyclerStateChanged);
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // States with the bit of value 16 set are shown as VirtualCyclerDetected, and all
            // others pass through unchanged; for example an integer state of 17 gives 17 & 16 = 16
            // and maps to VirtualCyclerDetected, while 3 gives 0 and is kept.
            CyclerStatus = ((int)CyclerManager.CurrentCyclerState & 16) == 16 ? CyclerStates.VirtualCyclerDetected : CyclerManager.CurrentCyclerState;
        }

        protected override void OnRelease()
        {
            IEventAggregator eventAggregator = Container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<CyclerStateChangedEvent>().Unsubscribe(OnCyclerStateChanged);

            base.OnRelease();
        }

        /// <summary>
        /// Called back from ModalDialogViewModelBase when the m_OKCommand is executed.
        /// Call the base method to perform the close.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", 
            MessageId = "Microsoft.Practices.Composite.Logging.ILoggerFacade.Log(System.String,Microsoft.Practices.Composite.Logging.Category,Microsoft.Practices.Composite.Logging.Priority)",
            Justification="RC: DALSARIO-2988.")]
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // Only OK and Cancel are logged, each with the experiment file name after a quote
            // character; any other result closes the dialog without a log entry.
            if (result == MessageBoxResult.OK)
            {
                string message = Dalsario.Process.Resources.Messages.logMessage_runStartedForExperiment + "\"" + _controller.Experiment.ExperimentFileName;
                _logger.Log(message, Category.Info, Priority.Low);
            }
            if (result == MessageBoxResult.Cancel)
            {
                string message = Dalsario.Process.Resources.Messages.logMessage_runCanceledForExperiment + "\"" + _controller.Experiment.ExperimentFileName;
                _logger.Log(message, Category.Info, Priority.Low);
            }

            // Close runs for every result, after any logging.
            Close();
        }

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Cancel commands can always be executed
            if (result != MessageBoxResult.OK) return true;

            // Start run command can be executed only if we have validated our run parameters and the RunProfile for this experiment works with this cycler.
            return base.IsValid() && RunProfileCompatible;
        }

        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// The validation rules for this property are taken from OperatorName on the Run type
        /// instead of being declared here.
        /// </summary>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(Dalsario.ObjectModel.Experiment.Run.Run), "OperatorName")]
        public string OperatorName
        {
            get { return _operatorName; }

            set
            {
                // Assigning the same value raises no notification and does not re-evaluate the
                // commands.
                if (_operatorName != value)
                {
                    _operatorName = value;
                    OnPropertyChanged("OperatorName");
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        public string CyclerName
        {
            get
            {
                // Each link in the chain is checked, so the name is empty when there is no
                // manager, no device controller or no device info.
                if (CyclerManager != null && CyclerManager.CurrentDeviceController != null && CyclerManager.CurrentDeviceController.DeviceInfo != null)
                {
                    string currentSerialNumber = CyclerManager.CurrentDeviceController.DeviceInfo.SerialNumber;
                    ICyclerRegistrationService cyclerRegistrationService = Container.Resolve<ICyclerRegistrationService>();
                    // Serial numbers are compared after trimming both sides, and the first
                    // registered cycler that matches supplies the name; an unregistered serial
                    // gives an empty string.
                    CyclerRegistration cyclerRegistration = cyclerRegistrationService.GetRegisteredCyclers().FirstOrDefault(cyclerRegistration1 => cyclerRegistration1.SerialNumber.Trim().Equals(currentSerialNumber.Trim()));

                    if (cyclerRegistration == null)
                    {
                        return string.Empty;
                    }

                    return cyclerRegistration.Name;
                }

                return string.Empty;
            }
        }

        public string OpticalConfiguration
        {
            get
            {
                IDeviceController deviceController = CyclerManager.CurrentDeviceController;
                // The description is hidden when there is no device controller, no description, or
                // when the status is NoCyclerDetected, even if a controller is still present.
                if (deviceController != null && deviceController.OpticalConfigurationDescription != null && CyclerStatus != CyclerStates.NoCyclerDetected)
                {
                    return deviceController.OpticalConfigurationDescription;
                }
                return string.Empty;
            }
        }

        public ICyclerManager CyclerManager
        {
            get
            {
                // Resolved from the container on every read, whereas the logging in
                // LockingRingAttached uses the _cyclerManager field injected in the constructor.
                return Container.Resolve<ICyclerManager>();
            }
        }

        public CyclerStates CyclerStatus
        {
            get { return _cyclerStatus; }

            private set
            {
                if (_cyclerStatus != value)
                {
                    _cyclerStatus = value;
                    OnPropertyChanged("CyclerStatus");
                    // A status change re-evaluates the commands, so OK can become enabled or
                    // disabled while the dialog is open.
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        public double EstimatedRuntime
        {
            get { return _estimatedRuntime; }

            set
            {
                // Unlike the other setters, this raises a notification on every assignment, even
                // when the value is unchanged.
                _estimatedRuntime = value;
                OnPropertyChanged("EstimatedRuntime");
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", 
            MessageId = "Microsoft.Practices.Composite.Logging.ILoggerFacade.Log(System.String,Microsoft.Practices.Composite.Logging.Category,Microsoft.Practices.Composite.Logging.Priority)",
            Justification="RC: DALSARIO-2988.")]
        public bool LockingRingAttached
        {
            get { return _lockingRingAttached; }

            set
            {
                if (_lockingRingAttached != value)
                {
                    _lockingRingAttached = value;
                    OnPropertyChanged("LockingRingAttached");
                    // Notification and command re-evaluation happen before the logging, so a
                    // failure while logging cannot stop the UI update.
                    ReevaluateCommandsCanExecute();

                    try
                    {
                        // Logging is skipped when the serial number is null or empty; a missing
                        // device controller or device info reaches the catch block below.
                        if (_cyclerManager.CurrentDeviceController.DeviceInfo.SerialNumber != null && _cyclerManager.CurrentDeviceController.DeviceInfo.SerialNumber != string.Empty)
                        {
                            if (value == true)
                            {
                                string message = "The Mixing Arm Locking Ring on instrument (Serial Number: " + _cyclerManager.CurrentDeviceController.DeviceInfo.SerialNumber + ") was locked.";
                                _logger.Log(message, Category.Info, Priority.Low);

                                message = "Run was progressed to Cycling Step for instrument: " + _cyclerManager.CurrentDeviceController.DeviceInfo.SerialNumber;
                                _logger.Log(message, Category.Info, Priority.Low);
                            }

                            else
                            {
                                string message = "The Mixing Arm Locking Ring on instrument (Serial Number: " + _cyclerManager.CurrentDeviceController.DeviceInfo.SerialNumber + ") has been Unlocked.";
                                _logger.Log(message, Category.Info, Priority.Low);
                            }
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // The missing cycler is only logged, and the new ring value stays in
                        // place.
                        _logger.Log(Dalsario.Process.Resources.Messages.StartRunViewModel_NoCyclerAttached, Category.Exception, Priority.Low);
                    }
                }
            }
        }

        public bool RunProfileCompatible
        {
            // Only the tubes of the first run are checked, so the experiment needs at least one
            // run and a controller must already be set by ShowDialog.
            get { return CyclerManager.RunProfileCompatible(_controller.Experiment.RunProfile, _controller.Experiment.Runs[0].Tubes); }
        }

        public bool CanStartRun
        {
            get { return _canStartRun; }

            private set
            {
                if (value != _canStartRun)
                {
                    _canStartRun = value;
                    OnPropertyChanged("CanStartRun");
                }
            }
        }

        public bool RunHasAcquisitions
        {
            get { return _runHasAcquisitions; }

            private set
            {
                if (_runHasAcquisitions != value)
                {
                    _runHasAcquisitions = value;
                    OnPropertyChanged("RunHasAcquisitions");
                }
            }
        }

        public bool RunHasSelectedTubesForTargets
        {
            get { return _runHasSelectedTubesForTargets; }

            private set
            {
                if (_runHasSelectedTubesForTargets != value)
                {
                    _runHasSelectedTubesForTargets = value;
                    OnPropertyChanged("RunHasSelectedTubesForTargets");
                }
            }
        }

        public MessageBoxResult ShowDialog(IExperimentController controller)
        {
            _controller = controller;
            // The operator is pre-filled from the experiment, and going through the setter
            // re-evaluates the commands at once.
            OperatorName = _controller.Experiment.ExperimentOperator;

            IRunProfileInformationService runProfileInformationService = Container.Resolve<IRunProfileInformationService>();
            // The runtime, the acquisition flag and the tube check are all computed once here and
            // are not refreshed while the dialog is open.
            EstimatedRuntime = runProfileInformationService.CalculateEstimatedRunTime(_controller.Experiment.RunProfile.RunPhases);

            RunHasAcquisitions = runProfileInformationService.RunHasAcquisitions(_controller.Experiment.RunProfile.RunPhases);

            RunHasSelectedTubesForTargets = runProfileInformationService.RunHasTubesPerAutogainTarget(_controller.Experiment.Targets, _controller.Experiment.Runs[0].Tubes);

            // The field is written directly, bypassing the setter, so each opening starts with the
            // ring unconfirmed without logging an unlock or raising a notification.
            _lockingRingAttached = false;

            return base.ShowModal();
        }

        /// <summary>
        /// This method is called back from the receipt of an event published by the CyclerManager indicating that the cycler state has changed.
        /// </summary>
        /// <param name="args">Contains the updated cyler state.</param>
        private void OnCyclerStateChanged(CyclerStateChangedEventArgs args)
        {
            // Going through the property setter means duplicate states are ignored and real
            // changes re-evaluate the commands.
            CyclerStatus = args.CyclerState;
        }

        private void ReevaluateRunStartable()
        {
            // All three conditions are needed; for example an AvailableToRun cycler with a
            // compatible profile but no tubes selected for the targets gives false. The locking
            // ring and operator name are not part of this flag.
            CanStartRun = (CyclerStatus == CyclerStates.AvailableToRun) && RunProfileCompatible && RunHasSelectedTubesForTargets;

            // These properties are computed or changed without their own notifications, so
            // bindings are told to read them again here.
            OnPropertyChanged("CyclerName");
            OnPropertyChanged("CyclerStatus");
            OnPropertyChanged("OpticalConfiguration");
            OnPropertyChanged("RunProfileCompatible");
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            // A locking ring that has not been confirmed adds a validation error on
            // LockingRingAttached.
            if (!LockingRingAttached)
            {
                ValidationResult validationResult = new ValidationResult(new RalsatraMessage(MessageKeys.StartRun_LockingRingNotAttached), null, "LockingRingAttached", null, null);
                results.AddResult(validationResult);
            }

            // Any state other than AvailableToRun, including VirtualCyclerDetected and Unknown,
            // adds a validation error on CyclerStatus.
            if (CyclerStatus != CyclerStates.AvailableToRun)
            {
                ValidationResult validationResult = new ValidationResult(new RalsatraMessage(MessageKeys.StartRun_CyclerStateInvalid), null, "CyclerStatus", null, null);
                results.AddResult(validationResult);
                // The ring confirmation is cleared whenever the cycler is unavailable, so the user
                // has to confirm it again; the field is written directly, so no unlock is logged
                // and the notification is raised by hand.
                _lockingRingAttached = false;
                OnPropertyChanged("LockingRingAttached");
            }

            // Running at the end of every validation pass keeps CanStartRun and the cycler
            // bindings in step with the latest results.
            ReevaluateRunStartable();
        }

        private void CreateLocalCommands()
        {
        }
    }
}
