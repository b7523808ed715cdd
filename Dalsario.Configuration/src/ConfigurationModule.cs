/*
 * Sets up the Configuration module by registering its views, view models and services in the Unity
 * container passed to the constructor. Initialize pairs each view and view model interface with
 * its concrete class, links each concrete view model to its view through the Inject helpers, and
 * then registers the module's services. Several service interfaces are mapped onto one concrete
 * class registered with a container-controlled lifetime, so they share one instance per container.
 */
#region using

using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Utility;

using Dalsario.Configuration.Dialogs.ApplicationSettings;
using Dalsario.Configuration.Dialogs.CyclerManagement;
using Dalsario.Configuration.Dialogs.UserManagement;
using Dalsario.Configuration.Environments;
using Dalsario.Configuration.Services;
using Dalsario.Infrastructure.BaseClasses;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using Ralsatra.ApplicationFramework.Foundation;

#endregion using

namespace Dalsario.Configuration
{
    /// <summary>
    /// ConfigurationModule class. Implements the guidelines of IModule for Configuration assembly modularity.
    /// </summary>
    public class ConfigurationModule : ModuleBase, IModule
    {
        #region member variables

        /// <summary>
        /// Unity container instance.
        /// </summary>
        private readonly IUnityContainer _container;

        #endregion member variables

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationModule"/> class.
        /// </summary>
        /// <param name="container"><see cref="IUnityContainer">Unity container</see>.</param>
        public ConfigurationModule( IUnityContainer container )
            : base(container)
        {
            // Kept for Initialize, which registers every type through this field; the same
            // container is also handed to the base constructor.
            _container = container;
        }

        #endregion constructors

        #region method definitions - ModuleBase

        /// <summary>
        /// Registers the types to the Unity container.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "JD: Module act as registeration of all the class.")]
        public void Initialize()
        {
            // Register Configuration Environment
            _container.RegisterType<IConfigurationEnvironmentView, ConfigurationEnvironmentView>();
            // View and view model registrations carry no lifetime manager, so Unity builds a new
            // instance on every resolve.
            _container.RegisterType<IConfigurationEnvironmentViewModel, ConfigurationEnvironmentViewModel>();
            // The pairing is keyed on the concrete view model and view classes, not on the
            // interfaces registered just above.
            _container.InjectAssociatedViewType<ConfigurationEnvironmentViewModel, ConfigurationEnvironmentView>();
            // Attaches DefaultEnvironmentPreviewViewModel as the preview view model of the
            // environment view model.
            _container.InjectAssociatedPreviewViewModelType<ConfigurationEnvironmentViewModel, DefaultEnvironmentPreviewViewModel>();
            _container.RegisterType<IConfigurationEnvironmentTabViewModel, ConfigurationEnvironmentTabViewModel>();
            _container.RegisterType<IConfigurationEnvironmentTabView, ConfigurationEnvironmentTabView>();
            _container.InjectAssociatedViewType<ConfigurationEnvironmentTabViewModel, ConfigurationEnvironmentTabView>();

            // Register Application Settings user control
            _container.RegisterType<IApplicationSettingsViewModel, ApplicationSettingsViewModel>();
            _container.RegisterType<IApplicationSettingsView, ApplicationSettingsView>();
            _container.InjectAssociatedViewType<ApplicationSettingsViewModel, ApplicationSettingsView>();

            // Register User Management user control
            _container.RegisterType<IUserManagementTabViewModel, UserManagementTabViewTabModel>();
            _container.RegisterType<IUserManagementTabView, UserManagementTabView>();
            _container.InjectAssociatedViewType<UserManagementTabViewTabModel, UserManagementTabView>();

            // Register CyclerManagement and EditCycler user control
            _container.RegisterType<ICyclerManagementView, CyclerManagementView>();
            _container.RegisterType<ICyclerManagementViewModel, CyclerManagementViewModel>();
            _container.InjectAssociatedViewType<CyclerManagementViewModel, CyclerManagementView>();
            _container.RegisterType<IEditCyclerView, EditCyclerView>();
            _container.RegisterType<IEditCyclerViewModel, EditCyclerViewModel>();
            _container.InjectAssociatedViewType<EditCyclerViewModel, EditCyclerView>();

            // Register Services that are specific to the configuration module
            _container.RegisterType<UserSettingsController>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IUserSettingsController, UserSettingsController>();
            _container.RegisterType<IUserDirectorySettings, UserSettingsController>();
            // Here the singleton lifetime is attached to the interface mapping itself, so a direct
            // request for the concrete HomeScreenSettingsService type would build a separate
            // instance.
            _container.RegisterType<IHomeScreenSettingsService, HomeScreenSettingsService>(new ContainerControlledLifetimeManager());
            // Same pattern as UserSettingsController: the concrete registration holds the
            // lifetime, so IChannelController resolves to one shared ChannelController.
            _container.RegisterType<ChannelController>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IChannelController, ChannelController>();
            _container.RegisterType<CarrierInformationController>(new ContainerControlledLifetimeManager());
            _container.RegisterType<ICarrierInformationController, CarrierInformationController>();
            // No lifetime manager here, so each resolve of IUserPathManagementService creates a
            // new UserPathManagementService.
            _container.RegisterType<IUserPathManagementService, UserPathManagementService>();
            _container.RegisterType<IDefaultChannelGainService, DefaultChannelGainService>(new ContainerControlledLifetimeManager());
            // SettingsManager is held once per container. The report-system, locale and global
            // settings mappings below resolve through this registration, so all of them share that
            // one object.
            _container.RegisterType<SettingsManager>(new ContainerControlledLifetimeManager());
            // ISettingsManager goes through the base class helper rather than a direct
            // RegisterType call.
            RegisterLoggableClass<ISettingsManager, SettingsManager>();
            _container.RegisterType<IReportSystemSettingsService, SettingsManager>();
            _container.RegisterType<ILocaleSettingsService, SettingsManager>();
            _container.RegisterType<IGlobalSettingsService, SettingsManager>();
            // Transient, so each resolve of ICyclerRegistrationService yields a fresh
            // CyclerRegistrationService.
            _container.RegisterType<ICyclerRegistrationService, CyclerRegistrationService>();
        }

        #endregion method definitions - ModuleBase
    }
}
