using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Presentation.Converters;
using Ralsatra.ApplicationFramework.Presentation.Environments;
using Ralsatra.MitavikAuth.Services;
using Dalsario.Infrastructure;
using Dalsario.Resources.Icons.Environments;

namespace Dalsario
{
    /// <summary>
    /// Registers the process, approval, runs and configuration workspaces at startup, then on each
    /// login adds or removes the runs and configuration workspaces to match the user's permissions.
    /// </summary>
    public partial class EnvironmentConfigurationProvider : IEnvironmentConfigurationProvider
    {
        #region Instance variables
        private readonly IEnvironmentRegistry _environmentRegistry;
        private readonly IEventAggregator _eventAggregator;
        #endregion
        #region Instance methods

        private IUnityContainer _container;

        public EnvironmentConfigurationProvider(IUnityContainer container, IEnvironmentRegistry environmentRegistry, IEventAggregator eventAggregator) {
            _container = container;
            _environmentRegistry = environmentRegistry;
            _eventAggregator = eventAggregator;
            // Subscribed once per instance, so the handler runs for every session state change
            // published after construction.
            _eventAggregator.GetEvent<SessionStateChangedEvent>().Subscribe(OnSessionStateChanged);
        }

        
        private void OnSessionStateChanged(SessionStateChangedEventArgument sessionStateChangedEventArgument)
        {
            // Only a login changes the workspaces; logout and other states leave the registry as
            // the last login set it.
            if (sessionStateChangedEventArgument.State != RalsatraSessionState.SessionStarted)
            {
                return;
            }
                // Turns each EnvironmentKey value into its display name in the current UI culture.
                var converter = new AttributedEnumValueToStringConverter();
                // These services are resolved at each login, not in the constructor.
                // CurrentSession and CurrentUser must already be set when LoggedIn is published,
                // or this throws.
                ISessionController sessionService = _container.Resolve<ISessionController>();
                IUserManagementService userManagementService = _container.Resolve<IUserManagementService>();
                var roles = userManagementService.GetRoles(sessionService.CurrentSession.CurrentUser.UserName);
                System.Collections.Generic.IEnumerable<string> permissions;
                permissions = _container.Resolve<IPermissionProvider>().GetPermissions(roles);
                // Null permissions count as having none, so both the runs and configuration
                // workspaces get removed.
                if (permissions != null && permissions.Contains("RQ_Process_Analysis"))
                {
                    // Skips the add when a runs workspace is already registered, as after
                    // ConfigureBasicEnvironments, so a login never duplicates it. A later login
                    // re-adds it only after an earlier one removed it.
#if RUNS_WORKSPACE // Never defined: no runs workspace view model (RunsEnvironmentViewModel) exists in the tree.
                    if (!_environmentRegistry.RegisteredEnvironments.Any(env => env.EnvironmentKey.Equals(EnvironmentKey.Runs.ToString())))
                    {
                        var runsEnvironment = new SimpleIconSetApplicationEnvironment(EnvironmentKey.Runs.ToString())
                        {
                            DisplayName = converter.Convert(EnvironmentKey.Runs, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture) as string,
                            GroupName = EnvironmentGroups.Standard,
                            ViewModelType = typeof(RunsEnvironmentViewModel),
                            ActiveIconUri = EnvironmentSelectorIconPaths.ServiceActiveIconUri,
                            EnabledIconUri = EnvironmentSelectorIconPaths.ServiceEnabledIconUri,
                            DisabledIconUri = EnvironmentSelectorIconPaths.ServiceDisabledIconUri
                        };
                        _environmentRegistry.AddEnvironment(runsEnvironment);
                    }
#endif
            }
           else {
                    // Removes only the first workspace with the runs key; if none is registered,
                    // nothing happens.
                    var runsEnvironment = _environmentRegistry.RegisteredEnvironments.FirstOrDefault(env => env.EnvironmentKey.Equals(EnvironmentKey.Runs.ToString()));
                    if (runsEnvironment != null)
                    {
                        _environmentRegistry.RemoveEnvironment(runsEnvironment);
                    }
                }
                // Checked independently of the runs permission, so a user may get either
                // workspace, both or neither.
                if (permissions != null && permissions.Contains("RQ_Process_History"))
                {
                    if (!_environmentRegistry.RegisteredEnvironments.Any(env => env.EnvironmentKey.Equals(EnvironmentKey.Configuration.ToString())))
                    {
                        var configurationEnvironment = new SimpleIconSetApplicationEnvironment(EnvironmentKey.Configuration.ToString())
                        {
                            DisplayName = converter.Convert(EnvironmentKey.Configuration, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture) as string,
                            GroupName = EnvironmentGroups.Standard,
                            ViewModelType = typeof(Dalsario.Configuration.Environments.ConfigurationEnvironmentViewModel),
                            ActiveIconUri = EnvironmentSelectorIconPaths.ConfigurationActiveIconUri,
                            EnabledIconUri = EnvironmentSelectorIconPaths.ConfigurationEnabledIconUri,
                            DisabledIconUri = EnvironmentSelectorIconPaths.ConfigurationDisabledIconUri
                        };

                        _environmentRegistry.AddEnvironment(configurationEnvironment);
                    }
                }
                else
                {
                    var configurationEnvironment = _environmentRegistry.RegisteredEnvironments.FirstOrDefault(env => env.EnvironmentKey.Equals(EnvironmentKey.Configuration.ToString()));
                    if (configurationEnvironment != null)
                    {
                        _environmentRegistry.RemoveEnvironment(configurationEnvironment);
                    }
                }
        }
                #endregion

                #region IEnvironmentConfigurationProvider Members

        /// <summary>
        /// Adds all four workspaces with no check for existing keys, so calling it twice registers
        /// duplicates. Runs and configuration stay until a login without the matching permission
        /// removes them.
        /// </summary>
        public void ConfigureBasicEnvironments()
        {
            var converter = new AttributedEnumValueToStringConverter();
            var processEnvironment = new SimpleIconSetApplicationEnvironment(EnvironmentKey.HomeEnvironment.ToString())
            {
                DisplayName = converter.Convert(EnvironmentKey.Process, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture) as string,
                GroupName = EnvironmentGroups.Standard,
                ViewModelType = typeof(Dalsario.Dialogs.HomeEnvironmentViewModel),
                ActiveIconUri = EnvironmentSelectorIconPaths.ProcessActiveIconUri,
                EnabledIconUri = EnvironmentSelectorIconPaths.ProcessEnabledIconUri,
                DisabledIconUri = EnvironmentSelectorIconPaths.ProcessDisabledIconUri
            };
            _environmentRegistry.AddEnvironment(processEnvironment);

            var approvalEnvironment = new SimpleIconSetApplicationEnvironment(EnvironmentKey.Experiments.ToString())
            {
                DisplayName = converter.Convert(EnvironmentKey.Approval, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture) as string,
                GroupName = EnvironmentGroups.Standard,
                ViewModelType = typeof(Dalsario.Process.Environments.ExperimentEnvironmentViewModel),
                ActiveIconUri = EnvironmentSelectorIconPaths.ApprovalActiveIconUri,
                EnabledIconUri = EnvironmentSelectorIconPaths.ApprovalEnabledIconUri,
                DisabledIconUri = EnvironmentSelectorIconPaths.ApprovalDisabledIconUri
            };
            _environmentRegistry.AddEnvironment(approvalEnvironment);

            // The key EnvironmentKey.Runs.ToString() must stay the same as the one
            // OnSessionStateChanged searches for, or the login handler cannot find or remove this
            // workspace.
#if RUNS_WORKSPACE // Never defined: no runs workspace view model (RunsEnvironmentViewModel) exists in the tree.
            var serviceEnvironment = new SimpleIconSetApplicationEnvironment(EnvironmentKey.Runs.ToString())
            {
                DisplayName = converter.Convert(EnvironmentKey.Runs, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture) as string,
                GroupName = EnvironmentGroups.Standard,
                ViewModelType = typeof(RunsEnvironmentViewModel),
                ActiveIconUri = EnvironmentSelectorIconPaths.ServiceActiveIconUri,
                EnabledIconUri = EnvironmentSelectorIconPaths.ServiceEnabledIconUri,
                DisabledIconUri = EnvironmentSelectorIconPaths.ServiceDisabledIconUri
            };
            _environmentRegistry.AddEnvironment(serviceEnvironment);
#endif

            var configurationEnvironment = new SimpleIconSetApplicationEnvironment(EnvironmentKey.Configuration.ToString())
            {
                DisplayName = converter.Convert(EnvironmentKey.Configuration, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture) as string,
                GroupName = EnvironmentGroups.Standard,
                ViewModelType = typeof(Dalsario.Configuration.Environments.ConfigurationEnvironmentViewModel),
                ActiveIconUri = EnvironmentSelectorIconPaths.ConfigurationActiveIconUri,
                EnabledIconUri = EnvironmentSelectorIconPaths.ConfigurationEnabledIconUri,
                DisabledIconUri = EnvironmentSelectorIconPaths.ConfigurationDisabledIconUri
            };
            _environmentRegistry.AddEnvironment(configurationEnvironment);
        }

            #endregion
    }
}
