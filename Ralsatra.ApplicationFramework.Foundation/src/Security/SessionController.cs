/*
 * Tracks one user session through three states (none, open, locked) with a Stateless state
 * machine, and publishes a SessionStateChangedEvent on each transition. The public methods
 * authenticate through the injected services and fire a trigger only when authentication succeeds.
 * The entry actions set up in ConfigureStateMachine then create or drop the Session, load
 * permissions, and start or stop the auto-lock timer. Timer expiry fires the same lock trigger as
 * LockSession. Start-session data reaches its entry action through a field, so that field must be
 * set before StartSession is fired.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Resources;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.MitavikAuth.Model;
using Ralsatra.MitavikAuth.Services;
using Stateless;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
	public class SessionController : ServiceBase, ISessionController, IDisposable
	{
		#region Private Fields

		/// <summary>
		/// Auto-lock timer. It starts with AutoLockTimeSpan when a session opens or unlocks,
		/// restarts on NotifyUserActivity and stops on lock or end; its Timeout event fires
		/// LockSession.
		/// </summary>
		private readonly ITimeoutTimer _appLockingTimeoutTimer;
		private readonly IAuthenticationService _authenticationService;
		private readonly IServiceUserAuthenticationService _serviceUserAuthenticationService;
		private readonly ISecurityConfiguration _securityConfiguration;
		private readonly IPermissionProvider _permissionProvider;
		private readonly IUserManagementService _userManagementService;

		private StateMachine<SessionControllerState, SessionControllerStateTrigger> _stateMachine;
		/// <summary>
		/// Fire is called without arguments, so this carries the user, mode and hashed PIN to the
		/// OnEntryFrom(StartSession) action. It is overwritten on every successful authentication.
		/// </summary>
		private StartSessionTriggerParameter _startSessionTriggerParameter;
		/// <summary>
		/// Replaced with a new list each time a session starts, never edited in place.
		/// </summary>
		private List<string> _currentPermissions;

		private Session _currentSession;

		private bool _disposed;
		#endregion

		#region Constructor

		public SessionController(IEventAggregator eventAggregator,
			IRalsatraLoggerFacade logger,
			ITimeoutTimer timeoutTimer,
			IAuthenticationService authenticationService,
			IServiceUserAuthenticationService serviceUserAuthenticationService,
			ISecurityConfiguration securityConfiguration,
			IPermissionProvider permissionProvider,
			IUserManagementService userManagementService)
			: base(eventAggregator, logger)
		{
			_currentPermissions = new List<string>();

			_appLockingTimeoutTimer = timeoutTimer;
			_authenticationService = authenticationService;
			_serviceUserAuthenticationService = serviceUserAuthenticationService;
			_securityConfiguration = securityConfiguration;
			_permissionProvider = permissionProvider;
			_userManagementService = userManagementService;

			// Wiring the timeout here makes idle expiry go through the same state machine path as
			// an explicit lock.
			_appLockingTimeoutTimer.Timeout += OnTimeout;

			// Runs last, so the entry actions it registers can rely on every injected dependency
			// already being set.
			ConfigureStateMachine();
		}
		#endregion

		#region Public Properties

		public Session CurrentSession
		{
			get { return _currentSession; }
			private set
			{
				_currentSession = value;
			}
		}

		public AuthenticationResult StartNewSession(ApplicationMode applicationMode, string userName, PasswordWrapper password)
		{
			// A failed check returns the result with no state change; callers must inspect Status.
			var authenticationResult = _authenticationService.CheckCredentials(password.Password, userName);

			if (authenticationResult.Status == AuthenticationStatus.AuthenticationSucceeded)
			{
				_startSessionTriggerParameter = new StartSessionTriggerParameter
					{
						UserInfo = authenticationResult.UserInformation,
						ApplicationMode = applicationMode
					};

				// StartSession is configured only from NoSession and LockedSession. Fired while a
				// session is open, Stateless throws InvalidOperationException even though
				// credentials were accepted.
				_stateMachine.Fire(SessionControllerStateTrigger.StartSession);
			}
			
			return authenticationResult;
		}

		public AuthenticationResult StartNewServiceUserSession(ApplicationMode applicationMode, string pin, string fileName)
		{
			var authenticationResult = _serviceUserAuthenticationService.CheckCredentials(pin, fileName);

			if (authenticationResult.Status == AuthenticationStatus.AuthenticationSucceeded)
			{
				_startSessionTriggerParameter = new StartSessionTriggerParameter
					{
						UserInfo = authenticationResult.UserInformation,
						ApplicationMode = applicationMode,
						ServiceUserPin = _serviceUserAuthenticationService.GetHashedPin(pin)
					};

				_stateMachine.Fire(SessionControllerStateTrigger.StartSession);
			}

			return authenticationResult;
		}

		public void EndSession()
		{
			_stateMachine.Fire(SessionControllerStateTrigger.EndSession);
		}

		public AuthenticationResult UnlockSession(string userName, PasswordWrapper password)
		{
			// UnlockSession is permitted only from LockedSession, so past this check
			// CurrentSession is known to be non-null.
			if (!_stateMachine.CanFire(SessionControllerStateTrigger.UnlockSession))
			{
				throw new InvalidOperationException(TechnicalMessages.SessionController_CannotUnlockSessionException);
			}

			AuthenticationResult authenticationResult;

			// The credentials are checked against the locked session's own user name, so a
			// different user cannot unlock it.
			if (CurrentSession.CurrentUser.IsServiceUser)
			{
				authenticationResult = _serviceUserAuthenticationService.UnlockServiceUserSession(password.Password, CurrentSession.ServiceUserPin);
			}
			else
			{
				authenticationResult = _authenticationService.CheckCredentials(password.Password, CurrentSession.CurrentUser.UserName);
			}

			if (authenticationResult.Status == AuthenticationStatus.AuthenticationSucceeded)
			{
				_stateMachine.Fire(SessionControllerStateTrigger.UnlockSession);
			}

			return authenticationResult;
		}

		public void LockSession()
		{
			_stateMachine.Fire(SessionControllerStateTrigger.LockSession);
		}

		private void OnTimeout(object sender, EventArgs eventArgs)
		{
			// Timer expiry locks the session exactly as LockSession does.
			_stateMachine.Fire(SessionControllerStateTrigger.LockSession);
		}
		#endregion

		#region Protected Members

		public bool IsSessionActive
		{
			// A locked session still counts as active; only NoSession is inactive.
			get { return _stateMachine.State == SessionControllerState.OpenSession || _stateMachine.State == SessionControllerState.LockedSession; }
		}

		public bool IsSessionLocked
		{
			get { return _stateMachine.State == SessionControllerState.LockedSession; }
		}
		#endregion

		#region Public Methods
		public bool CurrentUserHasPermission(string permission)
		{
			// The permission list is not cleared when a session ends, so the null check on the
			// session is what denies permissions after sign-out.
			// No permission at all asks only whether a session has been started.
			if(CurrentSession != null && (string.IsNullOrEmpty(permission) || _currentPermissions.Contains(permission)))
			{
				return true;
			}

			return false;
		}

		public void NotifyUserActivity()
		{
			// Restarts the countdown so that ongoing activity postpones the auto-lock.
			_appLockingTimeoutTimer.Reset();
		}

		public void RaiseAuthenticationSuccessfulEvent()
		{
			EventAggregator.GetEvent<AuthenticationSuccessfulEvent>().Publish(EmptyEventArgument.Empty);
		}
		#endregion

		#region IDisposable
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// When disposing is false (called from the finalizer), managed members are left alone and
		/// only the flag is set.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					_appLockingTimeoutTimer.Dispose();
					_appLockingTimeoutTimer.Timeout -= OnTimeout;

					CurrentSession = null;
				}

				_disposed = true;
			}
		}

		~SessionController()
		{
			Dispose(false);
		}
		#endregion

		#region Private Members

		private void LogState()
		{
			RalsatraMessage ralsatraMessage = new RalsatraMessage(LogMessages.MessageKeys.SessionController_ChangedToStateLogMessage, _stateMachine.State);
			Logger.Log(RalsatraLogLevel.Verbose, RalsatraLogCategory.Service, ralsatraMessage);
		}

		private void OnSessionEnded()
		{
			// NoSession is also entered from LockedSession, where the timer was already stopped,
			// so Stop is called only if it is running.
			if (_appLockingTimeoutTimer.IsTimerRunning())
			{
				_appLockingTimeoutTimer.Stop();
			}

			CurrentSession = null;
			EventAggregator.GetEvent<SessionStateChangedEvent>().Publish(new SessionStateChangedEventArgument(RalsatraSessionState.SessionEnded));
		}

		private void OnSessionUnlocked()
		{
			// Unlocking restarts the full auto-lock period rather than resuming the time that was
			// left.
			_appLockingTimeoutTimer.Start(_securityConfiguration.AutoLockTimeSpan);
			EventAggregator.GetEvent<SessionStateChangedEvent>().Publish(new SessionStateChangedEventArgument(RalsatraSessionState.SessionUnlocked));
		}

		private void OnSessionLocked()
		{
			_appLockingTimeoutTimer.Stop();
			EventAggregator.GetEvent<SessionStateChangedEvent>().Publish(new SessionStateChangedEventArgument(RalsatraSessionState.SessionLocked));
		}

		private void OnNewSessionStarted(UserInfo user, ApplicationMode mode, string pin)
		{
			// Replaces any previous session, including a locked one when StartSession is fired
			// from LockedSession.
			CurrentSession = new Session(user, mode);

			_appLockingTimeoutTimer.Start(_securityConfiguration.AutoLockTimeSpan);

			// Service users get their permissions from a single fixed role key; other users get
			// theirs from the roles the user management service returns.
			if(user.IsServiceUser)
			{
				CurrentSession.ServiceUserPin = pin;

				IList<string> roleList = new List<string>();
				roleList.Add(Messages.ServiceUserKey);

				_currentPermissions = new List<string>(_permissionProvider.GetPermissions(roleList));
			}
			else
			{
				_currentPermissions = new List<string>(_permissionProvider.GetPermissions(_userManagementService.GetRoles(CurrentSession.CurrentUser.UserName)));
			}

			EventAggregator.GetEvent<SessionStateChangedEvent>().Publish(new SessionStateChangedEventArgument(RalsatraSessionState.SessionStarted));
		}

		#region Statemachine

		internal enum SessionControllerState
		{
			NoSession,
			OpenSession,
			LockedSession
		}

		internal enum SessionControllerStateTrigger
		{
			StartSession,
			EndSession,
			LockSession,
			UnlockSession
		}

		private class StartSessionTriggerParameter
		{
			public UserInfo UserInfo { get; set; }
			public ApplicationMode ApplicationMode { get; set; }
			public string ServiceUserPin { get; set; }
		}

		private void ConfigureStateMachine()
		{
			_stateMachine = new StateMachine<SessionControllerState, SessionControllerStateTrigger>(SessionControllerState.NoSession);

			// Stateless runs entry actions in the order they are registered, so the new state is
			// logged before the handler runs. Ignore turns EndSession with no session into a no-op
			// instead of an exception.
			_stateMachine.Configure(SessionControllerState.NoSession)
				.OnEntry(LogState)
				.OnEntry(OnSessionEnded)
				.Ignore(SessionControllerStateTrigger.EndSession)
				.Permit(SessionControllerStateTrigger.StartSession, SessionControllerState.OpenSession);

			_stateMachine.Configure(SessionControllerState.OpenSession)
				.OnEntry(LogState)
				.OnEntryFrom(SessionControllerStateTrigger.StartSession, () => OnNewSessionStarted(_startSessionTriggerParameter.UserInfo, _startSessionTriggerParameter.ApplicationMode, _startSessionTriggerParameter.ServiceUserPin) )
				.OnEntryFrom(SessionControllerStateTrigger.UnlockSession, OnSessionUnlocked)
				.Permit(SessionControllerStateTrigger.LockSession, SessionControllerState.LockedSession)
				.Permit(SessionControllerStateTrigger.EndSession, SessionControllerState.NoSession);

			_stateMachine.Configure(SessionControllerState.LockedSession)
				.OnEntry(LogState)
				.OnEntry(OnSessionLocked)
				.Permit(SessionControllerStateTrigger.UnlockSession, SessionControllerState.OpenSession)
				.Permit(SessionControllerStateTrigger.StartSession, SessionControllerState.OpenSession)
				.Permit(SessionControllerStateTrigger.EndSession, SessionControllerState.NoSession);
		}
		#endregion
		#endregion
	}

	public class SessionStateChangedEvent : EventAggregatorEventBase<SessionStateChangedEventArgument>
	{ }

	/// <summary>
	/// Its State tells subscribers which transition just happened: started, unlocked, locked or
	/// ended.
	/// </summary>
	public class SessionStateChangedEventArgument
	{
		public RalsatraSessionState State { get; private set; }

		public SessionStateChangedEventArgument(RalsatraSessionState sessionState)
		{
			State = sessionState;
		}
	}
}
