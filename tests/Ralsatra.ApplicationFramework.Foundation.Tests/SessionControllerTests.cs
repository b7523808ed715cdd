using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Resources;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.MitavikAuth.Model;
using Ralsatra.MitavikAuth.Services;
using Xunit;

namespace Ralsatra.ApplicationFramework.Foundation.Tests
{
    /// <summary>
    /// The session controller with the sign-in library's services holding two users.
    /// </summary>
    public class SessionControllerTests : IDisposable
    {
        private readonly ManualTimeoutTimer timer = new ManualTimeoutTimer();
        private readonly List<RalsatraSessionState> states = new List<RalsatraSessionState>();
        private readonly ApplicationMode mode = new ApplicationMode((int)ApplicationModes.Closed, "Closed");
        private readonly string serviceUserFile = Path.GetTempFileName();
        private readonly SessionController controller;

        public SessionControllerTests()
        {
            var store = new UserStore(new[] { "admin", "operator" });
            var users = new UserManagementService(store);
            var configuration = new SecurityConfiguration { AutoLockTimeSpan = TimeSpan.FromMinutes(5) };
            var authentication = new AuthenticationService(store, configuration, new PasswordHistoryService());
            AddUser(users, authentication, "alice", "Alice-pass1", "admin");
            AddUser(users, authentication, "bob", "Bob-pass22", "operator");

            var eventAggregator = new EventAggregator();
            eventAggregator.GetEvent<SessionStateChangedEvent>().Subscribe(argument => this.states.Add(argument.State));
            var permissions = new RolePermissions(new Dictionary<string, string[]>
            {
                { "admin", new[] { "User.Activate", "Run.Start" } },
                { "operator", new[] { "Run.Start" } },
                { Messages.ServiceUserKey, new[] { "Service.Diagnose" } },
            });
            this.controller = new SessionController(eventAggregator, new NullLogger(), this.timer, authentication,
                new ServiceUserAuthenticationService(), configuration, permissions, users);
        }

        public void Dispose()
        {
            this.controller.Dispose();
            File.Delete(this.serviceUserFile);
        }

        [Fact]
        public void SignInWithGoodCredentialsOpensASessionWithTheUsersPermissions()
        {
            var result = this.controller.StartNewSession(this.mode, "alice", new PasswordWrapper("Alice-pass1"));

            Assert.Equal(AuthenticationStatus.AuthenticationSucceeded, result.Status);
            Assert.True(this.controller.IsSessionActive);
            Assert.Equal("alice", this.controller.CurrentSession.CurrentUser.UserName);
            Assert.True(this.controller.CurrentUserHasPermission("User.Activate"));
            Assert.False(this.controller.CurrentUserHasPermission("Service.Diagnose"));
            // No permission asks only whether a session has been started.
            Assert.True(this.controller.CurrentUserHasPermission(null));
            Assert.True(this.controller.CurrentUserHasPermission(string.Empty));
            Assert.Equal("SessionStarted", string.Join(",", this.states));
            Assert.True(this.timer.IsTimerRunning());
        }

        [Fact]
        public void SignInWithBadCredentialsOpensNoSession()
        {
            var wrongPassword = this.controller.StartNewSession(this.mode, "alice", new PasswordWrapper("Bob-pass22"));
            var unknownUser = this.controller.StartNewSession(this.mode, "mallory", new PasswordWrapper("Alice-pass1"));

            Assert.Equal(AuthenticationStatus.UsernameOrPasswordIsNotCorrect, wrongPassword.Status);
            Assert.Equal(AuthenticationStatus.UsernameOrPasswordIsNotCorrect, unknownUser.Status);
            Assert.False(this.controller.IsSessionActive);
            Assert.Null(this.controller.CurrentSession);
            Assert.False(this.controller.CurrentUserHasPermission("Run.Start"));
            Assert.False(this.controller.CurrentUserHasPermission(null));
        }

        [Fact]
        public void TimeoutLocksAndOnlyTheSameUserUnlocks()
        {
            this.controller.StartNewSession(this.mode, "alice", new PasswordWrapper("Alice-pass1"));

            this.timer.Elapse();
            Assert.True(this.controller.IsSessionLocked);
            Assert.False(this.timer.IsTimerRunning());

            var otherUser = this.controller.UnlockSession("bob", new PasswordWrapper("Bob-pass22"));
            Assert.Equal(AuthenticationStatus.UsernameOrPasswordIsNotCorrect, otherUser.Status);
            Assert.True(this.controller.IsSessionLocked);

            var sameUser = this.controller.UnlockSession("alice", new PasswordWrapper("Alice-pass1"));
            Assert.Equal(AuthenticationStatus.AuthenticationSucceeded, sameUser.Status);
            Assert.False(this.controller.IsSessionLocked);
            Assert.Equal("alice", this.controller.CurrentSession.CurrentUser.UserName);
            Assert.Equal("SessionStarted,SessionLocked,SessionUnlocked", string.Join(",", this.states));
        }

        [Fact]
        public void ServiceUserSignsInByPinAndUnlocksWithTheSamePin()
        {
            new XDocument(new XElement("ServiceUser", new XAttribute(ServiceUserAuthenticationService.PinHashAttribute, EncryptionHelper.GetHashedString("4711")))).Save(this.serviceUserFile);

            Assert.Equal(AuthenticationStatus.UsernameOrPasswordIsNotCorrect, this.controller.StartNewServiceUserSession(this.mode, "1234", this.serviceUserFile).Status);
            var result = this.controller.StartNewServiceUserSession(this.mode, "4711", this.serviceUserFile);

            Assert.Equal(AuthenticationStatus.AuthenticationSucceeded, result.Status);
            Assert.True(this.controller.CurrentSession.CurrentUser.IsServiceUser);
            Assert.True(this.controller.CurrentUserHasPermission("Service.Diagnose"));
            Assert.False(this.controller.CurrentUserHasPermission("User.Activate"));

            this.controller.LockSession();
            Assert.Equal(AuthenticationStatus.UsernameOrPasswordIsNotCorrect, this.controller.UnlockSession(null, new PasswordWrapper("1234")).Status);
            Assert.Equal(AuthenticationStatus.AuthenticationSucceeded, this.controller.UnlockSession(null, new PasswordWrapper("4711")).Status);
            Assert.False(this.controller.IsSessionLocked);
        }

        [Fact]
        public void EndingTheSessionDropsUserAndPermissions()
        {
            this.controller.StartNewSession(this.mode, "bob", new PasswordWrapper("Bob-pass22"));

            this.controller.EndSession();

            Assert.False(this.controller.IsSessionActive);
            Assert.Null(this.controller.CurrentSession);
            Assert.False(this.controller.CurrentUserHasPermission("Run.Start"));
            Assert.False(this.timer.IsTimerRunning());
            Assert.Equal(RalsatraSessionState.SessionEnded, this.states.Last());
        }

        /// <summary>
        /// Creates a user through the sign-in library's own calls and sets the password the user chose.
        /// </summary>
        private static void AddUser(IUserManagementService users, IAuthenticationService authentication, string name, string password, string role)
        {
            users.CreateAccount(true, "first-" + password, new UserInfo(name, DateTime.Now, true) { FirstName = name });
            users.SetRoles(name, new[] { role });
            Assert.Equal(AuthenticationStatus.PasswordChangeRequired, authentication.CheckCredentials("first-" + password, name).Status);
            Assert.Equal(AuthenticationStatus.PasswordChanged, authentication.ChangePassword("first-" + password, password, name).Status);
        }

        /// <summary>
        /// A timeout timer whose timeout the test raises.
        /// </summary>
        private sealed class ManualTimeoutTimer : ITimeoutTimer
        {
            private bool running;

            public event EventHandler<EventArgs> Timeout;

            public void Start(TimeSpan timeoutLimit)
            {
                this.running = true;
            }

            public void Stop()
            {
                this.running = false;
            }

            public void Reset()
            {
            }

            public bool IsTimerRunning()
            {
                return this.running;
            }

            public void Elapse()
            {
                this.Timeout(this, EventArgs.Empty);
            }

            public void Dispose()
            {
            }
        }

        /// <summary>
        /// Permissions by role.
        /// </summary>
        private sealed class RolePermissions : IPermissionProvider
        {
            private readonly IDictionary<string, string[]> permissions;

            public RolePermissions(IDictionary<string, string[]> permissions)
            {
                this.permissions = permissions;
            }

            public IEnumerable<string> GetPermissions(IEnumerable<string> roles)
            {
                return roles.Where(this.permissions.ContainsKey).SelectMany(role => this.permissions[role]).Distinct();
            }

            public bool IsEmailMandatory(IEnumerable<string> roles)
            {
                return false;
            }

            public bool CurrentUserHasPermission()
            {
                return true;
            }
        }

        /// <summary>
        /// A logger that drops everything.
        /// </summary>
        private sealed class NullLogger : IRalsatraLoggerFacade
        {
            public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
            {
            }

            public void Log(RalsatraLogCategory category, Exception ex)
            {
            }

            public bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category)
            {
                return false;
            }

            public void RegisterLogSink(ILogSink sink, IList<RalsatraLogSinkConfiguration> logSinkConfigurations)
            {
            }

            public void UnregisterLogSink(ILogSink sink)
            {
            }
        }
    }
}
