/*
 * Turns cycler state and run lifecycle events from the event aggregator into what a cycler preview
 * view binds to: an icon URI, background brushes, a display id and several status flags. OnPrepare
 * reads the current state from the resolved ICyclerManager and subscribes four handlers, and
 * OnRelease removes them. A completed or failed run is latched as unconfirmed until the cycler
 * button is pressed, a new run starts, the run's experiment closes (completion only) or a
 * CyclerErrorConfirmed publish arrives (error only); while a latch is set, state changes do not
 * replace the icon. Every icon assignment goes through the CyclerIcon setter, which derives the
 * unplugged, finished and error flags and the background brushes from the new URI.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Device.Resources;
using Dalsario.Infrastructure.DataTypes;
using Dalsario.Infrastructure.Events.ExperimentHandling;
using Dalsario.Infrastructure.Events.Instrument;
using Dalsario.Infrastructure.Events.Run;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.Device.Dialogs
{
    public class CyclerPreviewViewModel : ViewModelBase, ICyclerPreviewViewModel
    {
        #region Constructor

        public CyclerPreviewViewModel(IUnityContainer container, IEventAggregator eventAggregator) : base(container)
        {
            _eventAggregator = eventAggregator;
            _container = container;

            DisplayName = Localization.ConnectStatusText;

            // SetUp resolves the registration service from _container, so the field must be
            // assigned before this call. It leaves the model Disconnected with UnpluggedCycler
            // true and CyclerIcon still null until OnPrepare runs.
            SetUp();
            CreateLocalCommands();
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The state is applied before the icon and id are computed, because both read
            // CurrentStateOfTheCycler.
            if (CyclerManager != null)
            {
                UpdateCurrentStateOfCycler(CyclerManager.CurrentCyclerState);
            }

            UpdateCyclerIcon();
            UpdateCyclerId();

            // State changes are marshalled to the UI thread. Registration changes use the default
            // thread option. The two run events are subscribed with keepSubscriberReferenceAlive
            // true, so the aggregator holds strong references until OnRelease unsubscribes them.
            _eventAggregator.GetEvent<CyclerStateChangedEvent>().Subscribe(OnCyclerStateChanged, ThreadOption.UIThread);
            _eventAggregator.GetEvent<CyclerRegistrationChangedEvent>().Subscribe(OnCyclerRegistrationChanged);
            _eventAggregator.GetEvent<RunStartedEvent>().Subscribe(OnRunStarted, ThreadOption.UIThread, true);
            _eventAggregator.GetEvent<RunFinishedEvent>().Subscribe(OnRunFinished, ThreadOption.UIThread, true);
        }

        protected override void OnRelease()
        {
            _eventAggregator.GetEvent<CyclerStateChangedEvent>().Unsubscribe(OnCyclerStateChanged);
            _eventAggregator.GetEvent<CyclerRegistrationChangedEvent>().Unsubscribe(OnCyclerRegistrationChanged);
            _eventAggregator.GetEvent<RunStartedEvent>().Unsubscribe(OnRunStarted);
            _eventAggregator.GetEvent<RunFinishedEvent>().Unsubscribe(OnRunFinished);

            base.OnRelease();
        }

        #endregion

        #region Properties

        public bool ErrorOccursOnCycler
        {
            get
            {
                return _errorOccursOnCycler;
            }

            set
            {
                if(_errorOccursOnCycler != value)
                {
                    _errorOccursOnCycler = value;
                    OnPropertyChanged(() => ErrorOccursOnCycler);
                }
            }
        }

        public ICyclerManager CyclerManager
        {
            // Resolved from the container on every read rather than cached, so callers null-check
            // each access.
            get { return Container.Resolve<ICyclerManager>(); }
        }

        public CyclerStates CurrentStateOfTheCycler
        {
            get { return _currentStateOfTheCycler; }

            private set
            {
                if (_currentStateOfTheCycler != value)
                {
                    _currentStateOfTheCycler = value;
                    OnPropertyChanged(() => CurrentStateOfTheCycler);
                }
            }
        }

        public bool IsRunning
        {
            get { return _isRunning; }

            private set
            {
                if (_isRunning != value)
                {
                    _isRunning = value;
                    OnPropertyChanged(() => IsRunning);
                }
            }
        }

        public string CyclerId
        {
            get { return _cyclerId; }

            private set
            {
                if (_cyclerId != value)
                {
                    _cyclerId = value;
                    OnPropertyChanged(() => CyclerId);
                }
            }
        }

        public bool CyclerIconIsMouseOver
        {
            get { return _cyclerIconIsMouseOver; }

            set
            {
                if (value != _cyclerIconIsMouseOver)
                {
                    _cyclerIconIsMouseOver = value;
                    OnPropertyChanged(() => CyclerIconIsMouseOver);
                }
            }
        }

        public bool CyclerIconIsPressed
        {
            get { return _cyclerIconIsPressed; }

            set
            {
                if (value != _cyclerIconIsPressed)
                {
                    _cyclerIconIsPressed = value;
                    OnPropertyChanged(() => CyclerIconIsPressed);
                }
            }
        }

        public SolidColorBrush CyclerIconBackgroundBorder
        {
            get { return _cyclerIconBackgroundBorder; }

            // Unlike most setters here, this one raises change notification on every assignment,
            // even when the same brush is set again.
            private set
            {                
                _cyclerIconBackgroundBorder = value;
                OnPropertyChanged(() => CyclerIconBackgroundBorder);
            }
        }

        public LinearGradientBrush CyclerIconBackground
        {
            get { return _cyclerIconBackground; }

            private set
            {                
                _cyclerIconBackground = value;
                OnPropertyChanged(() => CyclerIconBackground);
            }
        }

        public Uri CyclerIcon
        {
            get { return _cyclerIcon; }

            private set
            {
                if (_cyclerIcon != value)
                {
                    _cyclerIcon = value;
                    // The three flags are recomputed by Uri equality on each icon change, so at
                    // most one is true. Setting Cycler_Error, for example, leaves
                    // ErrorOccursOnCycler true and UnpluggedCycler and RunFinishedSuccessfully
                    // false.
                    UnpluggedCycler = CyclerIcon == new Uri(IconPaths.Cycler_Disconnected);
                    RunFinishedSuccessfully = CyclerIcon == new Uri(IconPaths.Cycler_Run_Finished);
                    ErrorOccursOnCycler = CyclerIcon == new Uri(IconPaths.Cycler_Error);
                    // The background depends on both the new icon and the current hover state, and
                    // it is refreshed before the icon change is announced.
                    UpdateCyclerIconBackground(value);
                    OnPropertyChanged(() => CyclerIcon);
                }
            }
        }

        public Uri UnpluggedIcon
        {
            // A new Uri is built on each read.
            get { return new Uri(IconPaths.Status_Unplugged); }
        }

        public Uri CheckmarkIcon
        {
            get { return new Uri(IconPaths.Checkmark_Run_Finished); }
        }

        public bool UnconfirmedRunFinish
        {
            get { return _unconfirmedRunFinish; }

            private set
            {
                if (_unconfirmedRunFinish != value)
                {
                    _unconfirmedRunFinish = value;
                    OnPropertyChanged(() => UnconfirmedRunFinish);
                }
            }
        }

        public bool UnconfirmedErrorOccurrence
        {
            get { return _unconfirmedErrorOccurrence; }

            private set
            {
                if (_unconfirmedErrorOccurrence != value)
                {
                    _unconfirmedErrorOccurrence = value;
                    if (_unconfirmedErrorOccurrence)
                    {
                        // The confirmation subscription is added only on the change to true. It
                        // keeps a strong reference, and the only Unsubscribe for it is in
                        // OnCyclerButtonPressed.
                        _eventAggregator.GetEvent<CyclerErrorConfirmed>().Subscribe(OnCyclerErrorConfirmed, ThreadOption.UIThread, true);
                    }
                    OnPropertyChanged(() => UnconfirmedErrorOccurrence);
                }
            }
        }

        public bool UnpluggedCycler
        {
            get { return _unpluggedCycler; }

            private set
            {
                if (_unpluggedCycler != value)
                {
                    _unpluggedCycler = value;
                    OnPropertyChanged(() => UnpluggedCycler);
                }
            }
        }

        public bool RunFinishedSuccessfully
        {
            get { return _runFinishedSuccessfully; }

            private set
            {
                if (_runFinishedSuccessfully != value)
                {
                    _runFinishedSuccessfully = value;
                    OnPropertyChanged(() => RunFinishedSuccessfully);
                }
            }
        }

        public ICommand CyclerButtonPressedCommand
        {
            get { return _cyclerButtonPressedCommand; }

            private set  { _cyclerButtonPressedCommand = value; }
        }

        /// <summary>
        /// The state and id are always refreshed. The icon is recomputed only when neither latch is
        /// set, so a finished or error icon stays until it is acknowledged. An incoming Error state
        /// still sets the error icon directly through UpdateCurrentStateOfCycler.
        /// </summary>
        private void OnCyclerStateChanged(CyclerStateChangedEventArgs args)
        {
            UpdateCurrentStateOfCycler(args.CyclerState);
            
            UpdateCyclerId();

            if (!UnconfirmedRunFinish && !UnconfirmedErrorOccurrence)
            {
                UpdateCyclerIcon();
            }
        }

        private void OnRunStarted(int runControllerId)
        {
            // Any latch left from the previous run is cleared first. Those acknowledgements set
            // IsRunning to false, so it is set back to true afterwards.
            AcknowledgeRunFinishConfirmation();
            AcknowledgeErrorOccurenceConfirmation();

            IsRunning = true;
            _currentRunControllerId = runControllerId;
            // The run id stored above lets OnExperimentClosingEvent clear the finish latch only
            // when the experiment that owns this run closes.
            _eventAggregator.GetEvent<ExperimentClosingEvent>().Subscribe(OnExperimentClosingEvent, ThreadOption.UIThread, true);
            UpdateCyclerIcon();
        }

        private void OnRunFinished(RunFinishedAppLayerEventArgs args)
        {
            // Completed latches the finish and keeps IsRunning true until it is acknowledged.
            // Aborted resets immediately without a latch. Error latches the error icon. Any other
            // finish type changes nothing.
            switch (args.RunFinishedType)
            {
                case RunFinishedTypeAppLayer.Completed:
                    UnconfirmedRunFinish = true;
                    CyclerIcon = new Uri(IconPaths.Cycler_Run_Finished);
                    break;
                case RunFinishedTypeAppLayer.Aborted:
                    IsRunning = false;
                    UpdateCyclerIcon();
                    UpdateCyclerId();
                    break;
                case RunFinishedTypeAppLayer.Error:
                    UnconfirmedErrorOccurrence = true;
                    CyclerIcon = new Uri(IconPaths.Cycler_Error);
                    break;                
            }
        }

        private void OnExperimentClosingEvent(ExperimentClosingEventArguments experimentClosingEventArguments)
        {
            // Only the experiment's first run is compared. First throws if the experiment has no
            // runs.
            if (experimentClosingEventArguments.Experiment.Runs.First().RunId == _currentRunControllerId)
            {
                AcknowledgeRunFinishConfirmation();
            }
        }

        private void OnCyclerErrorConfirmed(EmptyEventArgument args)
        {
            AcknowledgeErrorOccurenceConfirmation();
        }

        #endregion

        #region Update methods

        private void OnCyclerRegistrationChanged(EmptyEventArgument obj)
        {
            UpdateCyclerId();
        }

        /// <summary>
        /// Hover highlighting applies only to the idle, error and finished icons. Any other icon,
        /// such as disconnected or running, and the idle icon without hover get an empty gradient
        /// and a transparent border. For example, an error icon gets background 10 without hover
        /// and 1112 with hover.
        /// </summary>
        private void UpdateCyclerIconBackground(Uri value)
        {
            if (value.Equals(new Uri(IconPaths.Cycler_Connected_Idle)) && CyclerIconIsMouseOver)
            {
                CyclerIconBackground = ConstantValues.CyclerBackground6;
                CyclerIconBackgroundBorder = ConstantValues.CyclerBackgroundBorder6;
            }
            else if (value.Equals(new Uri(IconPaths.Cycler_Error)))
            {
                if (!CyclerIconIsMouseOver)
                {
                    CyclerIconBackground = ConstantValues.CyclerBackground10;
                    CyclerIconBackgroundBorder = ConstantValues.CyclerBackgroundBorder10;
                }
                else
                {
                    CyclerIconBackground = ConstantValues.CyclerBackground1112;
                    CyclerIconBackgroundBorder = ConstantValues.CyclerBackgroundBorder1112;
                }
            }
            else if (value.Equals(new Uri(IconPaths.Cycler_Run_Finished)))
            {
                if (!CyclerIconIsMouseOver)
                {
                    CyclerIconBackground = ConstantValues.CyclerBackground7;
                    CyclerIconBackgroundBorder = ConstantValues.CyclerBackgroundBorder7;
                }
                else
                {
                    CyclerIconBackground = ConstantValues.CyclerBackground89;
                    CyclerIconBackgroundBorder = ConstantValues.CyclerBackgroundBorder89;
                }
            }
            else
            {
                CyclerIconBackground = new LinearGradientBrush();
                CyclerIconBackgroundBorder = new SolidColorBrush(Colors.Transparent);
            }
        }

        /// <summary>
        /// Each setter only raises a notification on a change, so this sets known starting values.
        /// CurrentStateOfTheCycler already defaults to the enum's zero value.
        /// </summary>
        private void SetUp()
        {
            UnconfirmedRunFinish = false;
            UnconfirmedErrorOccurrence = false;
            UnpluggedCycler = true;
            RunFinishedSuccessfully = false;
            ErrorOccursOnCycler = false;
            CurrentStateOfTheCycler = CyclerStates.Disconnected;

            _cyclerRegistrationService = _container.Resolve<ICyclerRegistrationService>();

        }

        private void UpdateCurrentStateOfCycler(CyclerStates cyclerState)
        {
            // Error is tested as a bit flag. Any state value that contains it collapses to exactly
            // Error, which the switch in GetCyclerIconForCurrentState can match, and it latches
            // the error until it is confirmed.
            if ((cyclerState & CyclerStates.Error) == CyclerStates.Error)
            {
                CurrentStateOfTheCycler = CyclerStates.Error;
                CyclerIcon = new Uri(IconPaths.Cycler_Error);
                UnconfirmedErrorOccurrence = true;
            }
            else
            {
                CurrentStateOfTheCycler = cyclerState;
            }

        }

        private void UpdateCyclerId()
        {
            // An id is shown only when the cycler is not Disconnected and a device controller with
            // device info is available. Otherwise it is cleared to an empty string.
            if (CurrentStateOfTheCycler != CyclerStates.Disconnected && CyclerManager != null && CyclerManager.CurrentDeviceController != null && CyclerManager.CurrentDeviceController.DeviceInfo != null)
            {
                var currentSerialNumber = CyclerManager.CurrentDeviceController.DeviceInfo.SerialNumber;

                // Serial numbers are compared after trimming both sides, so a registration "123"
                // matches a device serial " 123 ". When a match is found, its registered Name is
                // shown; otherwise the raw serial number is shown.
                var foundCycler = _cyclerRegistrationService.GetRegisteredCyclers().FirstOrDefault(
                    cyclerRegistration =>
                        cyclerRegistration.SerialNumber.Trim().Equals(
                            currentSerialNumber.Trim()));

                CyclerId = foundCycler != null ? foundCycler.Name : currentSerialNumber;
            }
            else
            {
                CyclerId = String.Empty;
            }
            
        }

        private void UpdateCyclerIcon()
        {
            CyclerIcon = GetCyclerIconForCurrentState();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "XY: Method implementation here is by design")]
         public Uri GetCyclerIconForCurrentState()
        {
            // The disconnected icon is the fallback for any state value the switch does not list.
            Uri foundUri = new Uri(IconPaths.Cycler_Disconnected);

            switch (CurrentStateOfTheCycler)
            {
                case CyclerStates.Disconnected:
                    foundUri = new Uri(IconPaths.Cycler_Disconnected);
                    break;
                case CyclerStates.Ready:
                    foundUri = new Uri(IconPaths.Cycler_Connected_Idle);
                    break;
                case CyclerStates.Running:
                    foundUri = new Uri(IconPaths.Cycler_Running);
                    break;
                case CyclerStates.Error:
                    foundUri = new Uri(IconPaths.Cycler_Error);
                    break;
            }

            return foundUri;
        }

        /// <summary>
        /// This clears IsRunning, recomputes the icon from the current cycler state and drops the
        /// experiment-closing subscription made at run start. It does nothing when no finish is
        /// latched.
        /// </summary>
        private void AcknowledgeRunFinishConfirmation()
        {
            if (UnconfirmedRunFinish)
            {
                IsRunning = false;
                UpdateCyclerIcon();
                UnconfirmedRunFinish = false;
                _eventAggregator.GetEvent<ExperimentClosingEvent>().Unsubscribe(OnExperimentClosingEvent);
            }
        }

        private void AcknowledgeErrorOccurenceConfirmation()
        {
            if (UnconfirmedErrorOccurrence)
            {
                // The experiment-closing subscription exists only while a run is active, so it is
                // removed only when IsRunning is set.
                if (IsRunning)
                {
                    _eventAggregator.GetEvent<ExperimentClosingEvent>().Unsubscribe(OnExperimentClosingEvent);
                }
                IsRunning = false;                
                UpdateCyclerIcon();
                UnconfirmedErrorOccurrence = false;
            }
        }

        private void CreateLocalCommands()
        {
            // The command is created once here, unlike the mouse enter and leave commands, which
            // are created anew on each read.
            CyclerButtonPressedCommand = new RalsatraCommand(this, OnCyclerButtonPressed);
        }

        public void OnCyclerButtonPressed(EmptyCommandArgument instance)
        {
            // This instance removes its own confirmation handler before publishing, so the publish
            // is left to other subscribers while this instance acknowledges directly below.
            if (UnconfirmedErrorOccurrence)
            {
                _eventAggregator.GetEvent<CyclerErrorConfirmed>().Unsubscribe(OnCyclerErrorConfirmed);
                _eventAggregator.GetEvent<CyclerErrorConfirmed>().Publish(EmptyEventArgument.Empty);
            }

            // Both acknowledgements are safe to call unconditionally, because each does nothing
            // unless its latch is set.
            AcknowledgeRunFinishConfirmation();
            AcknowledgeErrorOccurenceConfirmation();
        }

        public ICommand CyclerIconMouseEnterCommand
        {
            get {return new RalsatraCommand(this,OnCyclerIcon_MouseEnter);}
        }

        private void OnCyclerIcon_MouseEnter(EmptyCommandArgument obj)
        {
            // The hover flag is set before the background is recomputed, because
            // UpdateCyclerIconBackground reads it to choose between the normal and hover brushes.
            CyclerIconIsMouseOver = true;
            UpdateCyclerIconBackground(CyclerIcon);
        }

        public ICommand CyclerIconMouseLeaveCommand
        {
            get {return new RalsatraCommand(this, OnCyclerIcon_MouseLeave);}
        }

        private void OnCyclerIcon_MouseLeave(EmptyCommandArgument obj)
        {
            // Clearing hover restores the non-hover brushes for the current icon.
            CyclerIconIsMouseOver = false;
            UpdateCyclerIconBackground(CyclerIcon);
        }

        #endregion

        #region Private Fields

        private readonly IEventAggregator _eventAggregator;
        private readonly IUnityContainer _container;
        private CyclerStates _currentStateOfTheCycler;
        /// <summary>
        /// Set on run start and compared with the first run id of a closing experiment.
        /// </summary>
        private int _currentRunControllerId;
        private bool _unconfirmedErrorOccurrence;
        private bool _unconfirmedRunFinish;
        private string _cyclerId;
        private Uri _cyclerIcon;
        private bool _cyclerIconIsMouseOver;
        private bool _cyclerIconIsPressed;
        private bool _unpluggedCycler;
        private bool _runFinishedSuccessfully;
        private bool _isRunning;
        private bool _errorOccursOnCycler;     
        /// <summary>
        /// Resolved once in SetUp. UpdateCyclerId uses it to map serial numbers to registered
        /// names.
        /// </summary>
        private ICyclerRegistrationService _cyclerRegistrationService;
        private LinearGradientBrush _cyclerIconBackground;
        private SolidColorBrush _cyclerIconBackgroundBorder;
        private ICommand _cyclerButtonPressedCommand;


        #endregion
    }
}
