/*
 * Supplies the status bar's bindable state (visibility, current date, user information, roles and
 * log-on mode), all read from the session controller. Activation fills every property and starts a
 * dispatcher timer that refreshes only the date, and deactivation stops that timer. Preparation
 * subscribes to session state changes through the event aggregator and release unsubscribes, so
 * each session change re-runs the same initialization used at activation. Each public setter
 * raises a change notification only when the value actually differs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.MitavikAuth.Model;
using Ralsatra.MitavikAuth.Services;
using Dalsario.Resources;

namespace Dalsario.Dialogs
{
    /// <summary>
    /// ViewModel for the status bar view
    /// </summary>
    public class StatusBarViewModel : ViewModelBase, IStatusBarViewModel
    {
        private readonly ISessionController _sessionController;

        /// <summary>
        /// Ticks on the dispatcher of the constructing thread, so its handler can set the bound
        /// CurrentDate directly.
        /// </summary>
        private readonly DispatcherTimer _timerDateControl;
        private bool _isStatusBarVisible;
        private DateTime _textCurrentDate;
        private string _textCurrentUserInfo;
        private ApplicationMode _currentLogOnMode;
        private string _displayLogOnMode;
        private string _displayUserRoles;
       
        public StatusBarViewModel(IUnityContainer container, ISessionController sessionController)
            : base(container)
        {
            DisplayName = "StatusBar";
            _sessionController = sessionController;
            _timerDateControl = new DispatcherTimer();
            _timerDateControl.Tick += DateTimer_Tick;
            // With a 50-second interval, a minute-level display can lag the clock by up to 50
            // seconds: a minute starting at 10:00:00 may first appear at 10:00:50.
            _timerDateControl.Interval = TimeSpan.FromSeconds(50);
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            var eventAggregator = Container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<SessionStateChangedEvent>().Subscribe(OnSessionStateChanged);
        }
       
        protected override void OnActivate()
        {
            base.OnActivate();
            // Properties are filled before the timer starts, so the date shows at once instead of
            // after the first 50-second tick.
            InitializeProperties();
            _timerDateControl.Start();
        }

        protected override void OnDeactivate()
        {
            _timerDateControl.Stop();
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            var eventAggregator = Container.Resolve<IEventAggregator>();
            // Mirrors the subscription made in OnPrepare, so a released view model no longer
            // reacts to session changes.
            eventAggregator.GetEvent<SessionStateChangedEvent>().Unsubscribe(OnSessionStateChanged);
            base.OnRelease();
        }

        public bool IsStatusBarVisible
        {
            get { return _isStatusBarVisible; }
            private set
            {
                if (_isStatusBarVisible != value)
                {
                    _isStatusBarVisible = value;
                    OnPropertyChanged("IsStatusBarVisible");
                }
            }
        }

        public DateTime CurrentDate
        {
            get { return _textCurrentDate; }
            private set
            {
                if (_textCurrentDate != value)
                {
                    _textCurrentDate = value;
                    OnPropertyChanged("CurrentDate");
                }
            }
        }

        public string CurrentUserInformation
        {
            get { return _textCurrentUserInfo; }
            private set
            {
                if (_textCurrentUserInfo != value)
                {
                    _textCurrentUserInfo = value;
                    OnPropertyChanged("CurrentUserInformation");
                }
            }
        }

        /// <summary>
        /// Interactive log on mode from the dalsario application
        /// </summary>
        private ApplicationMode CurrentLogOnMode
        {
            // Write-only: when the mode changes, it rebuilds DisplayLogOnMode from the localized
            // label and the mode's display name. An unchanged mode leaves the previous text in
            // place.
            set
            {
                if (_currentLogOnMode != value)
                {
                    _currentLogOnMode = value;
                    DisplayLogOnMode = StringFormatter.Format(CultureInfo.CurrentUICulture,
                        Labels.StatusBar_LoginMode_lbl, _currentLogOnMode.DisplayName);
                }
            }

        }

        public string DisplayLogOnMode
        {
            get
            {
                return _displayLogOnMode;
            }
            set
            {
                if(_displayLogOnMode != value)
                {
                    _displayLogOnMode = value;
                    OnPropertyChanged("DisplayLogOnMode");
                }
            }

        }

        public string Roles
        {
            get
            {
                return _displayUserRoles;
            }
            set
            {
                if (_displayUserRoles != value)
                {
                    _displayUserRoles = value;
                    OnPropertyChanged("Roles");
                }
            }
        }

        public IApplicationCommands Commands
        {
            // Resolved from the container on every read rather than cached.
            get { return Container.Resolve<IApplicationCommands>(); }
        }

        private void OnSessionStateChanged(SessionStateChangedEventArgument obj)
        {
            InitializeProperties();
        }

        /// <summary>
        /// Reads the session controller at call time. With no active session the bar is hidden and
        /// the user text is cleared, while Roles and DisplayLogOnMode keep their last values. The
        /// date is refreshed in both cases.
        /// </summary>
        private void InitializeProperties()
        {
            IsStatusBarVisible = _sessionController.IsSessionActive;

            if (_sessionController.IsSessionActive)
            {
                var userAttributes = _sessionController.CurrentSession.CurrentUser;
                CurrentLogOnMode = _sessionController.CurrentSession.Mode;
                // Roles are joined with a comma and space, so Admin and Operator become "Admin,
                // Operator".
                Roles = String.Join(", ", Container.Resolve<IUserManagementService>().GetRoles(userAttributes.UserName));
                // Service users are shown by user name and other users by first and last name,
                // each formatted with the current UI culture.
                if (userAttributes.IsServiceUser)
                {
                    CurrentUserInformation = StringFormatter.Format(CultureInfo.CurrentUICulture,
                    Labels.StatusBar_InformationStringForServiceUser, userAttributes.UserName);
                }
                else
                {
                    CurrentUserInformation = StringFormatter.Format(CultureInfo.CurrentUICulture,
                    Labels.StatusBar_InformationString, userAttributes.FirstName, userAttributes.LastName);
                }
            }
            else
            {
                CurrentUserInformation = string.Empty;
            }
            CurrentDate = DateTime.Now;
        }

        private void DateTimer_Tick(object sender, EventArgs e)
        {
            // Only the date changes on a tick; session-derived properties change only on
            // activation or session events.
            CurrentDate = DateTime.Now;
        }
    }
}
