namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Presentation.Regions;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Composite.UnityExtensions;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Ralsatra.ApplicationFramework.Foundation.Controllers;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Security;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement;
    using Ralsatra.ApplicationFramework.Presentation.Environments;
    using Ralsatra.ApplicationFramework.Presentation.Regions;
    using Ralsatra.ApplicationFramework.Presentation.Services;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Ralsatra.MitavikAuth.Services;

    /// <summary>
    /// Starts a Ralsatra application: the Enterprise Library logger, the module catalog, the Unity
    /// container with the services of the framework (logging, dispatching, regions with the view
    /// model region adapters, the stock dialogs, environments, application manager, security),
    /// the shell and the modules. It handles the exceptions the application does not handle and
    /// shuts the application services down when the application ends.
    /// </summary>
    public abstract class RalsatraBootstrapper : UnityBootstrapper, IRalsatraBootstrapper
    {
        private readonly Application application;

        private bool servicesShutDown;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraBootstrapper"/> class.
        /// </summary>
        /// <param name="application">The application started.</param>
        protected RalsatraBootstrapper(Application application)
        {
            if (application == null)
            {
                throw new ArgumentNullException("application");
            }

            this.application = application;
            application.DispatcherUnhandledException += this.OnDispatcherUnhandledException;
            application.Exit += (sender, e) => this.ShutdownApplicationServices(false);
        }

        /// <summary>
        /// Ends the application after an error it cannot recover from: the application services are
        /// shut down and the process exits with code 1.
        /// </summary>
        public void TerminateAbnormal()
        {
            this.ShutdownApplicationServices(true);
            Environment.Exit(1);
        }

        /// <summary>
        /// Creates the logger of the application: the Enterprise Library adapter that
        /// <see cref="RalsatraLogger"/> uses, with the settings of <see cref="OnApplyCustomLoggerSettings"/>.
        /// </summary>
        /// <returns>The logger.</returns>
        protected override ILoggerFacade CreateLogger()
        {
            var adapter = RalsatraLogger.Logger as EnterpriseLibraryLoggerAdapter ?? new EnterpriseLibraryLoggerAdapter();
            RalsatraLogger.Logger = adapter;
            this.OnApplyCustomLoggerSettings(adapter);
            return adapter;
        }

        /// <summary>
        /// Applies the application's own logger settings; none by default.
        /// </summary>
        /// <param name="enterpriseLibraryLoggerAdapter">The logger.</param>
        protected virtual void OnApplyCustomLoggerSettings(EnterpriseLibraryLoggerAdapter enterpriseLibraryLoggerAdapter)
        {
        }

        /// <summary>
        /// Registers the services of the framework besides those of the composite application.
        /// </summary>
        protected override void ConfigureContainer()
        {
            base.ConfigureContainer();

            // Policy injection (the service call policies of the application) works through this extension.
            this.Container.AddNewExtension<Interception>();
            this.Container.RegisterInstance<IRalsatraBootstrapper>(this);
            this.Container.RegisterInstance<IRalsatraLoggerFacade>((IRalsatraLoggerFacade)this.Logger);
            this.Container.RegisterInstance<IDispatcher>(new RalsatraCurrentDispatcher(this.application.Dispatcher));
            this.Container.RegisterType<IComponentDispatcher, ComponentDispatcherWrapper>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IDateTime, SystemDateTime>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IWaitCursorEndpoint, WaitCursorEndpoint>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IEnvironmentRegistry, EnvironmentRegistry>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IApplicationManager, ApplicationManager>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IRemoteStateMonitorController, RemoteStateMonitorController>(new ContainerControlledLifetimeManager());

            // Security: the sign-in library and the permissions and application modes of the configuration.
            this.Container.RegisterInstance(new UserStore());
            this.Container.RegisterType<ISecurityConfiguration, SecurityConfiguration>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IPasswordHistoryService, PasswordHistoryService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IAuthenticationService, AuthenticationService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IUserManagementService, UserManagementService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IServiceUserAuthenticationService, ServiceUserAuthenticationService>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IPermissionProvider, ConfiguredPermissionProvider>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IApplicationModeRepository, ConfiguredApplicationModeRepository>(new ContainerControlledLifetimeManager());

            // The stock dialogs with their views.
            this.Container.RegisterType<IConfirmationDialogViewModel, BasicModalDialogViewModel>();
            this.Container.RegisterType<IErrorDialogViewModel, BasicModalDialogViewModel>();
            this.Container.RegisterType<IInformationDialogViewModel, BasicModalDialogViewModel>();
            this.Container.RegisterType<IWarningDialogViewModel, BasicModalDialogViewModel>();
            this.Container.InjectAssociatedViewType<BasicModalDialogViewModel, BasicModalDialogView>();
            this.Container.RegisterType<IUnsavedDataViewModel, UnsavedDataViewModel>();
            this.Container.InjectAssociatedViewType<UnsavedDataViewModel, UnsavedDataView>();
            this.Container.RegisterType<IBusyDialogViewModel, BusyDialogViewModel>();
            this.Container.InjectAssociatedViewType<BusyDialogViewModel, BusyDialogView>();
            this.Container.RegisterType<IOpenFileDialogViewModel, OpenFileDialogViewModel>();
            this.Container.InjectAssociatedViewType<OpenFileDialogViewModel, OpenFileDialogView>();
            this.Container.RegisterType<ISaveFileDialogViewModel, SaveFileDialogViewModel>();
            this.Container.InjectAssociatedViewType<SaveFileDialogViewModel, SaveFileDialogView>();
            this.Container.RegisterType<ICreateNewFolderDialogViewModel, CreateNewFolderDialogViewModel>();
            this.Container.InjectAssociatedViewType<CreateNewFolderDialogViewModel, CreateNewFolderDialogView>();
            this.Container.RegisterType<IDeactivatedUserDialogViewModel, DeactivatedUserDialogViewModel>();
            this.Container.InjectAssociatedViewType<DeactivatedUserDialogViewModel, DeactivatedUserDialogView>();
            this.Container.RegisterType<ILockedSessionDialogViewModel, LockedSessionDialogViewModel>();
            this.Container.InjectAssociatedViewType<LockedSessionDialogViewModel, LockedSessionDialogView>();
            this.Container.RegisterType<IUserManagementViewModel, UserManagementViewModel>();
            this.Container.InjectAssociatedViewType<UserManagementViewModel, UserManagementView>();
            this.Container.RegisterType<IEditUserViewModel, EditUserViewModel>();
            this.Container.InjectAssociatedViewType<EditUserViewModel, EditUserView>();
            this.Container.InjectAssociatedViewType<DefaultEnvironmentPreviewViewModel, DefaultEnvironmentPreviewView>();
        }

        /// <summary>
        /// Adds the region adapters that show view models' views: tab controls, content controls
        /// and items controls.
        /// </summary>
        /// <returns>The mappings.</returns>
        protected override RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            var mappings = base.ConfigureRegionAdapterMappings();
            if (mappings != null)
            {
                var behaviorFactory = this.Container.Resolve<IRegionBehaviorFactory>();
                mappings.RegisterMapping(typeof(TabControl), new ViewModelTabControllerRegionAdapter(behaviorFactory));
                mappings.RegisterMapping(typeof(ContentControl), new ViewModelContentControlRegionAdapter(behaviorFactory));
                mappings.RegisterMapping(typeof(ItemsControl), new ViewModelItemsControlRegionAdapter(behaviorFactory));
            }

            return mappings;
        }

        /// <summary>
        /// Shuts the application's own services down when the application ends; nothing by default.
        /// The logger is shut down after this.
        /// </summary>
        /// <param name="isAbnormalTermination"><c>true</c> when the application ends because of an error.</param>
        protected virtual void OnShutdownApplicationServices(bool isAbnormalTermination)
        {
        }

        /// <summary>
        /// Handles an exception nothing else handled: it is logged and shown, and the application
        /// ends.
        /// </summary>
        /// <param name="exception">The exception.</param>
        protected virtual void OnHandleUnhandledException(Exception exception)
        {
            RalsatraLogger.Log(RalsatraLogCategory.Critical, exception);
            new ExceptionMessageBox().ShowDialog(exception.ToString(), Resources.Labels.ErrorDialogCaption_lbl);
            this.TerminateAbnormal();
        }

        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            this.OnHandleUnhandledException(e.Exception);
        }

        private void ShutdownApplicationServices(bool isAbnormalTermination)
        {
            if (this.servicesShutDown)
            {
                return;
            }

            this.servicesShutDown = true;
            this.OnShutdownApplicationServices(isAbnormalTermination);

            var adapter = this.Logger as EnterpriseLibraryLoggerAdapter;
            if (adapter != null)
            {
                adapter.Shutdown();
            }
        }
    }
}
