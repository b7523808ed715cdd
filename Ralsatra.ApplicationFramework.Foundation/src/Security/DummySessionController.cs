namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using static Ralsatra.ApplicationFramework.Foundation.Resources.LogMessages;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.MitavikAuth.Model;

    using Stateless;

    using TechnicalMessages = Ralsatra.ApplicationFramework.Foundation.Resources.TechnicalMessages;

    /// <summary>
    /// Dummy implementation of the <see cref="ISessionController"/> service
    /// </summary>
    public class DummySessionController : ServiceBase, ISessionController, IDisposable
    {
        #region Fields

        /// <summary>
        /// The repository for accessing the user database
        /// </summary>
        private readonly IUserRepository userRepository;

        /// <summary>
        /// Timer for monitoring user activity and automatically locking the session after a timeout
        /// </summary>
        private readonly ITimeoutTimer sessionTimeoutTimer;

        /// <summary>
        /// The state machine instance this controller is using.
        /// </summary>
        private StateMachine<SessionControllerState, SessionControllerStateTrigger> machine;

        /// <summary>
        /// Hold the startup parameter between Fire() and OnEntry()
        /// </summary>
        private StartSessionTriggerParameter startSessionTriggerParameter;

        /// <summary>
        /// Hold the currently logged in user until the session is ended
        /// </summary>
        private UserInfo userInfo;

        /// <summary>
        /// Hold reference to session info for support purposes.
        /// </summary>
        private Session session;

        /// <summary>
        /// Flag for <see cref="IDisposable"/> implementation
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Enums, internal classes

        /// <summary>
        /// Internal states of this controller
        /// </summary>
        internal enum SessionControllerState
        {
            /// <summary>
            /// No user logged in
            /// </summary>
            NoSession,

            /// <summary>
            /// A user has logged in, session is open
            /// </summary>
            OpenSession,

            /// <summary>
            /// The current session has been locked, no user actions are possible, log in required for unlocking
            /// </summary>
            LockedSession
        }

        /// <summary>
        /// Trigger events that invoke transitions between state machine states
        /// </summary>
        internal enum SessionControllerStateTrigger
        {
            /// <summary>
            /// Indicating a user log in
            /// </summary>
            StartSession,

            /// <summary>
            /// Ending the current session (user transition: log out)
            /// </summary>
            EndSession,

            /// <summary>
            /// Lock the current user session (only until the next user log in)
            /// </summary>
            LockSession,

            /// <summary>
            /// Unlock the current session for the user returning
            /// </summary>
            UnlockSession
        }

        /// <summary>
        /// Wrapper/struct to deliver/transfer two start parameters between different transition events
        /// </summary>
        private class StartSessionTriggerParameter
        {
            /// <summary>
            /// Gets or sets the user.
            /// </summary>
            public UserInfo User { get; set; }

            /// <summary>
            /// Gets or sets the mode.
            /// </summary>
            public ApplicationMode Mode { get; set; }
        }

        #endregion

        /// <summary>
        /// Initializes dummy user.
        /// </summary>
        private void CreateDummyUser()
        {
            this.userInfo = new UserInfo("Admin", DateTime.Now, true);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DummySessionController"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="userRepository">The user repository.</param>
        /// <param name="timeoutTimer">The timeout timer.</param>
        public DummySessionController(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger,
            IUserRepository userRepository, ITimeoutTimer timeoutTimer)
            : base(eventAggregator, logger)
        {
            this.userRepository = userRepository;
            this.sessionTimeoutTimer = timeoutTimer;
            this.sessionTimeoutTimer.Timeout += this.OnTimeout;

            this.ConfigureStateMachine();

            this.CreateDummyUser();
        }

        #region ISessionController Implementation

        /// <summary>
        /// Gets the current session.
        /// </summary>
        /// <value>The current session.</value>
        public Session CurrentSession
        {
            get 
            {
                return this.session;
            }

            private set
            {
                this.session = value;
            }
        }

        /// <summary>
        /// Logs the given user in with the given password in the given application mode.
        /// </summary>
        /// <param name="applicationMode">User Mode: NORMAL/ADMIN</param>
        /// <param name="userName">Username</param>
        /// <param name="password">Password</param>
        /// <returns>
        /// Authentication result
        /// </returns>
        /// <exception cref="InvalidOperationException">If this controller currently is not in one of its valid states</exception>
        public AuthenticationResult StartNewSession(ApplicationMode applicationMode, string userName, PasswordWrapper password)
        {
            // A new login is accepted only when no session exists or the existing one is locked.
            // Calling this while a session is open throws, and EndSession must be called first.
            if((this.machine.State != SessionControllerState.NoSession)
                && (this.machine.State != SessionControllerState.LockedSession))
            {
                throw new InvalidOperationException(TechnicalMessages.SessionController_CannotStartNewSessionException);
            }

            AuthenticationResult authenticationResult = this.Authenticate(applicationMode, userName, password);

            if(authenticationResult.Status == AuthenticationStatus.AuthenticationSucceeded)
            {
                // The user comes from the authentication result, not from userName. Authenticate
                // currently returns a fixed "Admin" user whatever name is passed in.
                this.startSessionTriggerParameter = new StartSessionTriggerParameter
                                                        {
                                                            User = authenticationResult.UserInformation, 
                                                            Mode = applicationMode
                                                        };

                // Fire runs the OpenSession entry action synchronously, and that action reads
                // startSessionTriggerParameter, so the field must be assigned before this call.
                this.machine.Fire(SessionControllerStateTrigger.StartSession);
            }

            return authenticationResult;
        }

        /// <summary>
        /// Starts a new session with the specified application mode and Service User PIN.
        /// </summary>
        /// <param name="applicationMode">The application mode.</param>
        /// <param name="pin">The pin.</param>
        /// <param name="fileName">The filename.</param>
        /// <returns>The authentication result</returns>
        public AuthenticationResult StartNewServiceUserSession(ApplicationMode applicationMode, string pin, string fileName)
        {
            // The state rules are the same as for StartNewSession. Only the authentication
            // overload differs.
            if ((this.machine.State != SessionControllerState.NoSession)
                && (this.machine.State != SessionControllerState.LockedSession))
            {
                throw new InvalidOperationException(TechnicalMessages.SessionController_CannotStartNewSessionException);
            }

            // This picks the pin/filename overload of Authenticate, because both string arguments
            // match its signature.
            AuthenticationResult authenticationResult = this.Authenticate(applicationMode, pin, fileName);

            if (authenticationResult.Status == AuthenticationStatus.AuthenticationSucceeded)
            {
                this.startSessionTriggerParameter = new StartSessionTriggerParameter
                {
                    User = authenticationResult.UserInformation,
                    Mode = applicationMode
                };

                this.machine.Fire(SessionControllerStateTrigger.StartSession);
            }

            return authenticationResult;
        }

        /// <summary>
        /// Determines whether the given user has at least the given right.
        /// </summary>
        /// <param name="userName">Username</param>
        /// <param name="passwordWrapper">The password wrapper.</param>
        /// <returns>
        ///    <c>true</c> If specified user has equal or more rights than currently active user
        /// </returns>
        /// <exception cref="InvalidOperationException">If the session controller currently is not in one of its valid states</exception>
        public AuthenticationResult HasMoreOrEqualRightsThanCurrentUser(string userName, PasswordWrapper passwordWrapper)
        {
            // This needs an open session, because it reuses the mode of CurrentSession, which is
            // null when no session exists.
            if (this.machine.State != SessionControllerState.OpenSession)
            {
                throw new InvalidOperationException(TechnicalMessages.SessionController_CannotCheckRightsException);
            }

            // The check runs in the current session's mode. The session's user and rights are not
            // compared here, so the result depends only on Authenticate.
            return this.Authenticate(this.CurrentSession.Mode, userName, passwordWrapper);
        }

        /// <summary>
        /// Ends the currently active user session. If no session is active, nothing happens.
        /// </summary>
        /// <exception cref="InvalidOperationException">If the session controller currently is not in one of its valid states</exception>
        public void EndSession()
        {
            // EndSession can only be fired from OpenSession. Ending a locked session, or ending
            // when no session exists, therefore throws here.
            if(!this.machine.CanFire(SessionControllerStateTrigger.EndSession))
            {
                throw new InvalidOperationException(TechnicalMessages.SessionController_CannotEndSessionException);
            }

            this.machine.Fire(SessionControllerStateTrigger.EndSession);
        }

        /// <summary>
        /// Unlocks the currently locked session for the user specified.
        /// </summary>
        /// <param name="userName">Username</param>
        /// <param name="password">Password</param>
        /// <returns>
        /// Authentication result
        /// </returns>
        /// <exception cref="InvalidOperationException">If the session controller currently is not in one of its valid states</exception>
        /// <exception cref="NotImplementedException">Currently only unlocking for the user owing the locked session is implemented</exception>
        public AuthenticationResult UnlockSession(string userName, PasswordWrapper password)
        {
            // UnlockSession is permitted only from LockedSession, so CurrentSession is set when
            // the user-name comparison below reads it.
            if(!this.machine.CanFire(SessionControllerStateTrigger.UnlockSession))
            {
                throw new InvalidOperationException(TechnicalMessages.SessionController_CannotUnlockSessionException);
            }

            // Only the user who owns the locked session can unlock it. Any other name throws, even
            // with valid credentials.
            if(userName != this.CurrentSession.CurrentUser.UserName)
            {
                throw new NotImplementedException();
            }

            AuthenticationResult authenticationResult = this.Authenticate(this.CurrentSession.Mode, userName, password);

            // If authentication fails, the session stays locked and the result is returned for the
            // caller to inspect.
            if(authenticationResult.Status == AuthenticationStatus.AuthenticationSucceeded)
            {
                this.machine.Fire(SessionControllerStateTrigger.UnlockSession);
            }

            return authenticationResult;
        }

        /// <summary>
        /// Locks the currently active session.
        /// </summary>
        /// <exception cref="InvalidOperationException">If the session controller currently is not in one of its valid states</exception>
        public void LockSession()
        {
            // Locking is permitted only from OpenSession. A second lock, or a lock with no
            // session, throws.
            if(!this.machine.CanFire(SessionControllerStateTrigger.LockSession))
            {
                throw new InvalidOperationException(TechnicalMessages.SessionController_CannotUnlockSessionException);
            }

            this.machine.Fire(SessionControllerStateTrigger.LockSession);
        }

        /// <summary>
        /// Called when [timeout].
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="eventArgs">Additional event arguments</param>
        private void OnTimeout(object sender, EventArgs eventArgs)
        {
            // This callback runs on a thread-pool thread, and Fire is called without a CanFire
            // check. The timer only runs while the session is open, because both the lock and the
            // end of a session stop it.
            this.machine.Fire(SessionControllerStateTrigger.LockSession);
        }

        /// <summary>
        /// Logs the given user in with the given password in the given application mode.
        /// </summary>
        /// <param name="applicationMode">User Mode: NORMAL/ADMIN</param>
        /// <param name="userName">Username</param>
        /// <param name="password">Password</param>
        /// <returns>
        /// Authentication result
        /// </returns>
        [SuppressMessage("Microsoft.Usage", "CA1801", Justification = "This warning will disappear as soon as there is a real implementation.")]
        private AuthenticationResult Authenticate(ApplicationMode applicationMode, string userName, PasswordWrapper password)
        {
            // Every call is accepted with the same user and the same two permissions. The
            // arguments are ignored.
            return new AuthenticationResult(AuthenticationStatus.AuthenticationSucceeded, new UserInfo("Admin", DateTime.Now, true), new[] {"diagnose", "service"});
        }

        /// <summary>
        /// Authenticates the specified application mode.
        /// </summary>
        /// <param name="applicationMode">The application mode.</param>
        /// <param name="pin">The pin.</param>
        /// <param name="filename">The filename</param>
        /// <returns>The authentication result</returns>
        [SuppressMessage("Microsoft.Usage", "CA1801", Justification = "This warning will disappear as soon as there is a real implementation.")]
        private AuthenticationResult Authenticate(ApplicationMode applicationMode, string pin, string filename)
        {
            return new AuthenticationResult(AuthenticationStatus.AuthenticationSucceeded, new UserInfo("Admin", DateTime.Now, true), new[] { "diagnose", "service" });
        }

        /// <summary>
        /// Gets a bool value indicated that a session ist active, no matter if it's locked or not.
        /// </summary>
        public bool IsSessionActive
        {
            get
            {
                // A locked session still counts as active. Only NoSession reports false.
                return (this.machine.State == SessionControllerState.OpenSession)
                    || (this.machine.State == SessionControllerState.LockedSession);
            }
        }

        /// <summary>
        /// Gets a bool value indicating whether the session is currently locked.
        /// </summary>
        public bool IsSessionLocked
        {
            get
            {
                return this.machine.State == SessionControllerState.LockedSession;
            }
        }

        /// <summary>
        /// Indicates, whether the current user has a given permission or not.
        /// </summary>
        /// <param name="permission">The permission.</param>
        /// <returns>True if permitted, false otherwise.</returns>
        public bool CurrentUserHasPermission(string permission)
        {
            return true;
        }

        /// <summary>
        /// Notifies the user activity.
        /// </summary>
        public void NotifyUserActivity()
        {
            // Reset clears the elapsed inactivity time, so the timeout period counts again from
            // this call. If no timer is running, it only clears the counter.
            this.sessionTimeoutTimer.Reset();
        }

        /// <summary>
        /// Raises the authentication successful event.
        /// </summary>
        public void RaiseAuthenticationSuccessfulEvent()
        {
        }

        #endregion ISessionController Implementation

        #region IDisposable Implementation

        /// <summary>
        /// Releases all resources managed of this object (in this case it is the <see cref="ITimeoutTimer"/> instance).
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all referenced resource, either on <see cref="IDisposable.Dispose()"/> or on destructor call.
        /// </summary>
        /// <param name="disposing">
        /// <c>True</c> if invoked from <see cref="IDisposable.Dispose()"/>, 
        /// <c>False</c> if invoked from destructor (in this case no managed objects are available any more).
        /// </param>
        private void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    // managed resources
                    this.sessionTimeoutTimer.Dispose();
                    // The handler is detached after the timer is disposed. This stops the
                    // controller being called back, and the timer no longer holds a reference to
                    // it.
                    this.sessionTimeoutTimer.Timeout -= this.OnTimeout;
                    this.CurrentSession = null;
                }

                this.isDisposed = true;
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="DummySessionController"/> class.
        /// </summary>
        ~DummySessionController()
        {
            // Managed members are not touched here, because they may already have been finalized.
            this.Dispose(false);
        }

        #endregion Implementation of IDisposable

        #region State Machine Actions

        /// <summary>
        /// Logs the current state of the state machine
        /// </summary>
        private void LogState()
        {
            RalsatraMessage message = new RalsatraMessage(MessageKeys.SessionController_ChangedToStateLogMessage, this.machine.State);
            this.Logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Service, message);
        }

        /// <summary>
        /// Called, when the session is ended
        /// </summary>
        private void OnSessionEnded()
        {
            this.sessionTimeoutTimer.Stop();
            this.CurrentSession = null;
            this.EventAggregator.GetEvent<SessionStateChangedEvent>().Publish(
                new SessionStateChangedEventArgument(RalsatraSessionState.SessionEnded));
        }

        /// <summary>
        /// Called, when a locked session is unlocked
        /// </summary>
        private void OnSessionUnlocked()
        {
            // A one-day limit checked in one-minute steps means the lock fires after 1440 timer
            // ticks with no NotifyUserActivity call.
            this.sessionTimeoutTimer.Start(TimeSpan.FromDays(1));
            this.EventAggregator.GetEvent<SessionStateChangedEvent>().Publish(
                new SessionStateChangedEventArgument(RalsatraSessionState.SessionUnlocked));
        }

        /// <summary>
        /// Called, when a session is locked
        /// </summary>
        private void OnSessionLocked()
        {
            // The timer is stopped while the session is locked, so the timeout cannot fire
            // LockSession again. Firing it again would throw, because LockSession is not permitted
            // from LockedSession.
            this.sessionTimeoutTimer.Stop();
            this.EventAggregator.GetEvent<SessionStateChangedEvent>().Publish(
                new SessionStateChangedEventArgument(RalsatraSessionState.SessionLocked));
        }

        /// <summary>
        /// Called on session startup
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="mode">The mode.</param>
        private void OnNewSessionStarted(UserInfo user, ApplicationMode mode)
        {
            // The session is assigned before the event is published, so subscribers see the new
            // CurrentSession.
            this.CurrentSession = new Session(user, mode);

            // The timer must be stopped at this point: Start throws if a timer already exists.
            this.sessionTimeoutTimer.Start(TimeSpan.FromDays(1));
            this.EventAggregator.GetEvent<SessionStateChangedEvent>().Publish(
                new SessionStateChangedEventArgument(RalsatraSessionState.SessionStarted));
        }

        #endregion State Machine Actions

        /// <summary>
        /// Configures the state machine of this controller with states, transitions and corresponding actions.
        /// </summary>
        private void ConfigureStateMachine()
        {
            // The machine starts in NoSession without running its entry actions, so OnSessionEnded
            // does not run at construction and the timer is never stopped before it has been
            // started.
            this.machine = new StateMachine<SessionControllerState, SessionControllerStateTrigger>(SessionControllerState.NoSession);

            // Every later entry into NoSession runs OnSessionEnded, which stops the timer. The
            // only way in is EndSession from OpenSession, where the timer is running, so Stop does
            // not throw.
            this.machine.Configure(SessionControllerState.NoSession)
                .OnEntry(this.LogState)
                .OnEntry(this.OnSessionEnded)
                .Permit(SessionControllerStateTrigger.StartSession, SessionControllerState.OpenSession);

            // OpenSession is reached by StartSession or by UnlockSession. Each path has its own
            // entry action, and both restart the timer, which the previous state left stopped.
            this.machine.Configure(SessionControllerState.OpenSession)
                .OnEntry(this.LogState)
                .OnEntryFrom(
                    SessionControllerStateTrigger.StartSession,
                    () => this.OnNewSessionStarted(this.startSessionTriggerParameter.User, this.startSessionTriggerParameter.Mode))
                .OnEntryFrom(SessionControllerStateTrigger.UnlockSession, this.OnSessionUnlocked)
                .Permit(SessionControllerStateTrigger.LockSession, SessionControllerState.LockedSession)
                .Permit(SessionControllerStateTrigger.EndSession, SessionControllerState.NoSession);

            // StartSession is also permitted from LockedSession, so a new login replaces a locked
            // session. OnSessionLocked has already stopped the timer, so the Start in
            // OnNewSessionStarted does not throw.
            this.machine.Configure(SessionControllerState.LockedSession)
                .OnEntry(this.LogState)
                .OnEntry(this.OnSessionLocked)
                .Permit(SessionControllerStateTrigger.UnlockSession, SessionControllerState.OpenSession)
                .Permit(SessionControllerStateTrigger.StartSession, SessionControllerState.OpenSession);
        }
    }
}
