namespace Dalsario
{
	using System.Configuration;

	using Microsoft.Practices.Composite.Modularity;
	using Microsoft.Practices.Unity;

	using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
	using Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp;
	using Ralsatra.ApplicationFramework.Presentation.Dialogs;
	using Ralsatra.ApplicationFramework.Presentation.Dialogs.Security;
	using Ralsatra.ApplicationFramework.Presentation.Utility;
	using Dalsario.Dialogs;
	using Dalsario.Dialogs.AboutDialog;
	using Dalsario.Infrastructure.ApplicationConfiguration;
	using Dalsario.Infrastructure.BaseClasses;
	using Dalsario.Infrastructure.Interfaces;
	using Dalsario.Infrastructure.Interfaces.Environments;
	using Dalsario.Service.AuditTrail.Services;
	using Dalsario.Utility;
	using Dalsario.Utility.ContextHelp;

	/// <summary>
	/// Handles the registration of services and views.
	/// </summary>
	public class MainModule : ModuleBase, IModule
	{
		private readonly IUnityContainer container;

		/// <summary>
		/// Initializes a new instance of the <see cref="MainModule"/> class.
		/// </summary>
		/// <param name="container">The container.</param>
		public MainModule(IUnityContainer container)
			: base(container)
		{
			this.container = container;
		}

		/// <summary>
		/// Registers all the types
		/// </summary>
		public void Initialize()
		{
			this.RegisterViewsAndServices();
		}

		/// <summary>
		/// Registers the views and services.
		/// </summary>
		private void RegisterViewsAndServices()
		{
			this.InitializeContextSensitiveHelp();
			this.RegisterMainRegionView();
			this.RegisterAboutDialogView();
			this.RegisterMenuBarView();
			this.RegisterStatusBarView();
			this.RegisterEnvironmentSelectorView();
			this.RegisterChangePasswordView();
			this.RegisterLogger();
			this.RegisterDefaultScreenSelectorService();
			this.RegistrerUserRepository();
			this.RegisterHomeEnvironment();
		}

		/// <summary>
		/// Registers the home environment.
		/// </summary>
		private void RegisterHomeEnvironment()
		{
			// These mappings use Unity's default transient lifetime, so each resolve builds a new
			// view model and view rather than sharing one.
			this.container.RegisterType<IHomeEnvironmentViewModel, HomeEnvironmentViewModel>();
			this.container.RegisterType<IHomeEnvironmentView, HomeEnvironmentView>();

			this.container.InjectAssociatedViewType<HomeEnvironmentViewModel, HomeEnvironmentView>();
			this.container.InjectAssociatedPreviewViewModelType<HomeEnvironmentViewModel, DefaultEnvironmentPreviewViewModel>();
		}

		/// <summary>
		/// Registrers the user repository.
		/// </summary>
		private void RegistrerUserRepository()
		{
		}

		/// <summary>
		/// Registers the default screen selector service.
		/// </summary>
		private void RegisterDefaultScreenSelectorService()
		{
			this.container.RegisterType<IDefaultScreenSelectorService, DefaultScreenSelectorService>();
		}

		/// <summary>
		/// Registers the logger.
		/// </summary>
		private void RegisterLogger()
		{
			// The logger is transient too, so each resolve gets its own SystemAuditTrailService
			// instance.
			this.container.RegisterType<IAuditTrailLogger, SystemAuditTrailService>();
			this.container.RegisterType<ISystemAuditTrailService, SystemAuditTrailService>();
		}

		/// <summary>
		/// Registers the change password view.
		/// </summary>
		private void RegisterChangePasswordView()
		{
			this.container.RegisterType<IChangePasswordViewModel, ChangePasswordViewModel>();
			this.container.RegisterType<IChangePasswordView, ChangePasswordView>();

			this.container.InjectAssociatedViewType<ChangePasswordViewModel, ChangePasswordView>();
		}

		/// <summary>
		/// Registers the environment selector.
		/// </summary>
		private void RegisterEnvironmentSelectorView()
		{
			this.container.RegisterType<IEnvironmentSelectorViewModel, EnvironmentSelectorViewModel>();
			this.container.RegisterType<IEnvironmentSelectorView, EnvironmentSelectorView>();

			this.container.InjectAssociatedViewType<EnvironmentSelectorViewModel, EnvironmentSelectorView>();
		}

		/// <summary>
		/// Registers the status bar view.
		/// </summary>
		private void RegisterStatusBarView()
		{
			this.container.RegisterType<IStatusBarView, StatusBarView>();
			this.container.RegisterType<IStatusBarViewModel, StatusBarViewModel>();

			this.container.InjectAssociatedViewType<StatusBarViewModel, StatusBarView>();
		}

		/// <summary>
		/// Registers the MenuBar.
		/// </summary>
		private void RegisterMenuBarView()
		{
			this.container.RegisterType<IMenuBarView, MenuBarView>();
			this.container.RegisterType<IMenuBarViewModel, MenuBarViewModel>();

			this.container.InjectAssociatedViewType<MenuBarViewModel, MenuBarView>();
		}

		/// <summary>
		/// Registers the About dialog.
		/// </summary>
		private void RegisterAboutDialogView()
		{
			this.container.RegisterType<IAboutDialogView, AboutDialogView>();
			this.container.RegisterType<IAboutDialogViewModel, AboutDialogViewModel>();

			this.container.InjectAssociatedViewType<AboutDialogViewModel, AboutDialogView>();
		}

		/// <summary>
		/// Registers the MainRegion.
		/// </summary>
		private void RegisterMainRegionView()
		{
			//// Register a type mapping so that MainRegionView is resolved for any IMainRegionView.
			this.container.RegisterType<IMainRegionView, MainRegionView>();

			//// Register a type mapping so that the MainRegionViewModel will be injected into
			//// any IMainRegionViewModel (this is being used by services, and not views, so the view model does not get set as the DataContext on the view).
			//// For services this is fine since they can only access the ViewModel and not views
			this.container.RegisterType<IMainRegionViewModel, MainRegionViewModel>();

			//// Injects View into each MainRegionViewModel directly.
			this.container.InjectAssociatedViewType<MainRegionViewModel, MainRegionView>();
		}

		/// <summary>
		/// Initializes the context sensitive help.
		/// </summary>
		private void InitializeContextSensitiveHelp()
		{
			// In the DalsarioRun process this module registers no IHelpWrapper and loads no manuals,
			// but all other registrations still run.
			if (ApplicationConfiguration.GetCurrentProcess() == "DalsarioRun")
			{
				return;    // No help for DalsarioRun.
			}

			// Registered with ContainerControlledLifetimeManager, so every resolve of IHelpWrapper
			// returns this one instance. Without it, the manuals added below and the pool built at
			// the end would sit on an instance nobody else sees.
			base.RegisterLoggableClass<IHelpWrapper, HelpWrapService>(new ContainerControlledLifetimeManager());

			var helpService = this.container.Resolve<IHelpWrapper>();

			// UniqueKey, default DisplayName, GlobalContext
			var section = (ManualConfigurationSection)ConfigurationManager.GetSection(DalsarioConstants.Configuration);
			// GetSection returns null when the configuration has no section of that name. No
			// manuals are then added, yet the pool is still created. The cast above throws if the
			// section exists but is of another type.
			if (null != section)
			{
				// Manuals are added in the order they appear in the configuration section.
				foreach (ManualElement element in section.Manuals)
				{
					var menuEntry = new HelpMenuEntry(element.UniqueKey, element.DisplayName, element.GlobalContext);
					helpService.AddGlobalContext(menuEntry, element.Path, element.Culture, element.DefaultChapter);
				}
			}

			// This must come after the loop so the pool is built from every configured manual. An
			// empty or missing section gives a pool with no manuals.
			helpService.CreateHelpFilePool();
		}
	}
}
