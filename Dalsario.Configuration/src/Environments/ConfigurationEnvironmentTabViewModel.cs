/*
 * Builds the configuration tab container: the constructor sets the container's header, and the
 * overridden RegisterChildViewModels resolves three child view models from the Unity container,
 * gives each a localized header and adds it as a tab. Because the children are resolved through
 * their interfaces, the content of each tab follows the container's registrations.
 */
using Microsoft.Practices.Unity;
using Dalsario.Configuration.Dialogs.ApplicationSettings;
using Ralsatra.ApplicationFramework.Presentation.Environments;
using Dalsario.Configuration.Dialogs.UserManagement;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Configuration.Dialogs.CyclerManagement;
using Dalsario.Configuration.Resources;

namespace Dalsario.Configuration.Environments
{
    /// <summary>
    /// Configuration tab container holding application settings, user management and instrument
    /// management tabs.
    /// </summary>
    public class ConfigurationEnvironmentTabViewModel : TabControllerViewModelBase, IConfigurationEnvironmentTabViewModel
    {
        public ConfigurationEnvironmentTabViewModel(IUnityContainer container)
            : base(container)
        {
            // The header text comes from the localized Labels resources, not from a literal
            // string.
            DisplayName = Labels.ConfigurationTabItemHeader_ti;
        }

        /// <summary>
        /// Tabs appear in the order they are added here; all three are registered under the normal
        /// user dialog scope.
        /// </summary>
        protected override void RegisterChildViewModels()
        {
            // Each child's DisplayName is set before AddChildViewModel is called, so the header is
            // already in place when the tab is registered.
            var applicationSettingsViewModel = Container.Resolve<IApplicationSettingsViewModel>();
            applicationSettingsViewModel.DisplayName = Labels.ApplicationSettingsTabItemHeader_ti;
            AddChildViewModel(DalsarioScopes.NormalUserDialog, applicationSettingsViewModel);

            var userMgmtTabViewModel = Container.Resolve<IUserManagementTabViewModel>();
            userMgmtTabViewModel.DisplayName = Labels.UserManagementTabItemHeader_ti;
            AddChildViewModel(DalsarioScopes.NormalUserDialog, userMgmtTabViewModel);

            var cyclerManagementViewModel = Container.Resolve<ICyclerManagementViewModel>();
            cyclerManagementViewModel.DisplayName = Labels.CyclerManagementTabItemHeader_ti;
            AddChildViewModel(DalsarioScopes.NormalUserDialog, cyclerManagementViewModel);
        }
    }
}
