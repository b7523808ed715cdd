using System.Globalization;
using System.Threading.Tasks;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Security;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.MitavikAuth.Services;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.ExperimentHandling;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using static Dalsario.Resources.Messages;
using Dalsario.Utility;

namespace Dalsario.Dialogs
{
    using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
    using Ralsatra.ApplicationFramework.Internationalization;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows;

    /// <summary>
    /// Owns the menu, status bar, environment selector and lock screen, creating and disposing them
    /// as the view activates and the session state changes.
    /// </summary>
    public class MainRegionViewModel : ViewModelBase, IMainRegionViewModel
    {
        private IStatusBarViewModel statusBarViewModel;
        private IMenuBarViewModel menuBarViewModel;
        private IEnvironmentSelectorViewModel environmentSelectorViewModel;
        private ILockedSessionDialogViewModel lockedSessionDialogViewModel;
        private ISessionController sessionControler;
        private List<string> filePaths = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainRegionViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public MainRegionViewModel(IUnityContainer container)
        : base(container)
        {
            DisplayName = MenuResources.ViewModel_MainRegionViewModel_Caption;
            // These handlers are subscribed for the object's whole life, so they catch session
            // changes even before Prepare or Activate. The plain Subscribe overload runs handlers
            // on the publishing thread.
            container.Resolve<IEventAggregator>().GetEvent<SessionStateChangedEvent>().Subscribe(OnSessionStateChanged);
            container.Resolve<IEventAggregator>().GetEvent<AuthenticationSuccessfulEvent>().Subscribe(this.OnAuthenticationSuccessful);
            // The list exists from construction on, so files can be queued before activation and
            // before any session controller is known.
            this.FilePaths = new List<string>();
        }


        public List<string> FilePaths
        {
            get { return this.filePaths; }
            private set { this.filePaths = value; }
        }

        /// <summary>
        /// Shows the basic dialogs needed for logon.
        /// </summary>
        private void ShowBasicDialogs()
        {
            // The status bar and menu do not depend on the session, so they are also visible while
            // the logon screen is shown.
            var regionManager = Container.Resolve<IRegionManager>();

            statusBarViewModel = Container.Resolve<IStatusBarViewModel>();
            statusBarViewModel.Prepare(regionManager, RegionNames.StatusBarRegion, true);
            statusBarViewModel.Activate();

            menuBarViewModel = Container.Resolve<IMenuBarViewModel>();
            menuBarViewModel.Prepare(regionManager, RegionNames.MainMenuRegion, true);
            menuBarViewModel.Activate();
        }

        /// <summary>
        /// Disposes the dialogs created in <see cref="ShowBasicDialogs"/>.
        /// </summary>
        private void DisposeBasicDialogs()
        {
            if (statusBarViewModel != null)
            {
                statusBarViewModel.Dispose();
                statusBarViewModel = null;
            }

            if (menuBarViewModel != null)
            {
                menuBarViewModel.Dispose();
                menuBarViewModel = null;
            }
        }


        /// <summary>
        /// Overlay the Main screen with the lock screen after the session has timeout out.
        /// </summary>
        private void OverlayLockScreen()
        {
            lockedSessionDialogViewModel = Container.Resolve<ILockedSessionDialogViewModel>();
            lockedSessionDialogViewModel.Show();
        }

        /// <summary>
        /// Close the lock screen.
        /// </summary>
        private void CloseLockScreen()
        {
            // The null check turns this into a no-op when no lock screen is open, for example when
            // Active follows Unlocked.
            if (lockedSessionDialogViewModel != null)
            {
                lockedSessionDialogViewModel.Close();
                lockedSessionDialogViewModel = null;
            }
        }

        /// <summary>
        /// Shows the dialogs that are needed for main view.
        /// </summary>
        private void ShowMainDialogs()
        {
            var regionManager = Container.Resolve<IRegionManager>();

            environmentSelectorViewModel = Container.Resolve<IEnvironmentSelectorViewModel>();
            environmentSelectorViewModel.Prepare(regionManager, RegionNames.EnvironmentSelectorRegion);
            environmentSelectorViewModel.Activate();

            var defaultScreenSelectorService = Container.Resolve<IDefaultScreenSelectorService>();
            var startScreenKey = defaultScreenSelectorService.GetDefaultEnvironmentKey();

            // With no default environment, no environment is activated and files queued in
            // FilePaths are not opened from here.
            if (startScreenKey == EnvironmentKey.None)
            {
                return;
            }

            environmentSelectorViewModel.ActivateEnvironmentByKey(startScreenKey.ToString());

            // Search for files in the FilePaths array only if the start screen is active as otherwise
            // it is too early for that and doesn't work
            OpenExperimentsFromFiles(this.filePaths);
        }

        /// <summary>
        /// Disposes the dialogs created in <see cref="ShowMainDialogs"/>.
        /// </summary>
        private void DisposeMainDialogs()
        {
            if (environmentSelectorViewModel != null)
            {
                environmentSelectorViewModel.Dispose();
                environmentSelectorViewModel = null;
            }
        }

        /// <summary>
        /// Called when [session state changed].
        /// </summary>
        /// <param name="argument">The argument.</param>
        /// <exception cref="System.InvalidOperationException">
        /// </exception>
        private void OnSessionStateChanged(SessionStateChangedEventArgument argument)
        {
            switch (argument.State)
            {
                case RalsatraSessionState.SessionStarted: // session has been activated
                    {
                        // A lock screen still open, also one left over a session that ended while
                        // locked, is closed. A non-null selector means the main dialogs already
                        // exist from an earlier activation. Disposing them before ShowMainDialogs
                        // keeps a single selector in its region.
                        CloseLockScreen();
                        if (environmentSelectorViewModel != null)
                        {
                            DisposeMainDialogs();
                        }

                        ShowMainDialogs();

                        // initialize cyclers
                        Task.Factory.StartNew(() =>
                            {
                                var cyclerManager = this.Container.Resolve<ICyclerManager>();
                                if (cyclerManager != null)
                                {
                                    cyclerManager.Initialize();
                                }
                            });

                        break;
                    }

                case RalsatraSessionState.SessionEnded: // session has been deactivated
                    {
                        // Only the main dialogs go here; the menu and status bar stay, and a lock
                        // screen left open is not closed.
                        DisposeMainDialogs();

                        break;
                    }

                case RalsatraSessionState.SessionLocked: // session timed out
                    {
                        // On timeout nothing is disposed; the overlay only covers the main screen,
                        // so it can be revealed again by Unlocked.
                        OverlayLockScreen();

                        // The audit entry is written after the overlay is shown, so the lock
                        // exists even if logging fails.
                        LogEventSessionLocked();

                        break;
                    }

                case RalsatraSessionState.SessionUnlocked: // session unlocked
                    {
                        CloseLockScreen();
                        break;
                    }

                default:
                    // Any state not listed above throws, so a new RalsatraSessionState value must
                    // get its own case.
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Logs the event session locked.  session lock- audit trail logging
        /// </summary>
        private void LogEventSessionLocked()
        {
            var securityConfiguration = this.Container.Resolve<ISecurityConfiguration>();
            var userName = string.Empty;
            // With no last logged-in user the audit entry gets an empty name. Otherwise the name
            // is lowercased with the UI culture, so "Admin" is logged as "admin".
            if (securityConfiguration.LastLoggedInUser != null)
            {
                userName = securityConfiguration.LastLoggedInUser.ToLower(CultureInfo.CurrentUICulture);
            }
            var auditLogger = this.Container.Resolve<IAuditTrailLogger>();
            auditLogger.LogSessionChanges(userName, new RalsatraMessage(MessageKeys.SessionLocked));
        }

        /// <summary>
        /// Called when [report background exception].
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OnReportBackgroundException(BackgroundErrorArguments obj)
        {
            // The handler reads obj.Exception without a null check, so publishers must always
            // supply an exception.
            var dialog = Container.Resolve<IErrorDialogViewModel>();
            dialog.ShowError(obj.Exception.MessageWrapper, obj.Caption);
        }

        /// <summary>
        /// Called when [prepare].
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // UIThread delivery lets background publishers raise errors while the dialog still
            // opens on the UI thread. OnRelease removes this subscription.
            Container.Resolve<IEventAggregator>().GetEvent<BackgroundErrorEvent>().Subscribe(this.OnReportBackgroundException, ThreadOption.UIThread);
        }

        /// <summary>
        /// Called when [activate].
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            ShowBasicDialogs();

            // Stored so OpenExperimentsFromFiles can test the logon state. Until this point the
            // field is null and incoming files are only queued.
            this.sessionControler = Container.Resolve<ISessionController>();
            if (sessionControler.IsSessionActive)
            {
                ShowMainDialogs();
            }
            else
            {
                // we start with the login screen (not after deactivation with an active session) => leave the session and show login screen
                Container.Resolve<IApplicationCommands>().LogOnCommand.Execute(EmptyCommandArgument.Empty);
            }
        }

        /// <summary>
        /// Called when [deactivate].
        /// </summary>
        protected override void OnDeactivate()
        {
            // The basic and main dialogs are disposed before the base deactivation runs.
            DisposeBasicDialogs();
            DisposeMainDialogs();
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            Container.Resolve<IEventAggregator>().GetEvent<BackgroundErrorEvent>().Unsubscribe(this.OnReportBackgroundException);
            base.OnRelease();
        }

        /// <summary>
        /// Called when [authentication successful].
        /// </summary>
        /// <param name="empty">The empty.</param>
        private void OnAuthenticationSuccessful(EmptyEventArgument empty)
        {
            var luxSettings = Container.Resolve<IUserDirectorySettings>();
            luxSettings.UpdateCurrentUserSettings();
        }

        /// <summary>
        /// Opens the experiments from files immediately.  Only to be called if user has logged on
        /// </summary>
        /// <param name="filePaths">The file paths.</param>
        private void OpenExperimentsFromFilesImmediately(List<string> filePaths)
        {
            bool ignore = false;
            if (ignore)
            {
                foreach (string file in filePaths)
                {
                    var filename = Path.GetFullPath(file);
                    if (File.Exists(filename))
                    {
                        if (filename.EndsWith(".rbF", StringComparison.OrdinalIgnoreCase))
                        {
                            Container.Resolve<IEventAggregator>()
                                .GetEvent<CreateExperimentFromFileSystemEvent>()
                                .Publish(new CreateExperimentFromFileSystemArguments(filename, true, false) { });
                        }

                        if (filename.EndsWith(".rex", StringComparison.OrdinalIgnoreCase))
                        {
                            Container.Resolve<IEventAggregator>()
                                .GetEvent<CreateExperimentFromFileSystemEvent>()
                                .Publish(new CreateExperimentFromFileSystemArguments(filename, false, false) { });
                        }
                    }
                    else
                    {
                        MessageBox.Show("file not found : " + filename);
                    }
                }
            }
        }

        /// <summary>
        /// Queues the experiment files to be opened immediately after login.  It might take longer to login so delay the openning of experiments till after login
        /// </summary>
        /// <param name="filePaths">The file paths.</param>
        public void QueueExperimentFilesToBeOpenedOnActivate(List<string> filePaths)
        {
            foreach (string file in filePaths)
            {
                // Contains compares with exact, case-sensitive string equality, so "a.rex" and
                // "A.rex" would both be queued.
                if (!FilePaths.Contains(file))
                {
                    FilePaths.Add(file);
                }
            }
        }

        public void OpenExperimentsFromFiles(List<string> filePaths)
        {
            //determine if we are logged on.  If logged on then open experiments, otherwise
            // it will get called after
            if (this.sessionControler != null && this.sessionControler.IsSessionActive)
            {
                OpenExperimentsFromFilesImmediately(filePaths);
            }
            else
            {
                QueueExperimentFilesToBeOpenedOnActivate(filePaths);
            }
        }
    }
}
