// Stand-in for Prism 2 (Microsoft.Practices.Composite.UnityExtensions): the bootstrapper that sets up a Unity container, the catalog, regions and the shell; written from this program's calls.
namespace Microsoft.Practices.Composite.UnityExtensions
{
    using System;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Presentation.Regions;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Starts a composite application: logger, module catalog, Unity container with the framework's
    /// services, service locator, region adapters, shell and modules, in that order. Subclasses
    /// override the steps.
    /// </summary>
    public abstract class UnityBootstrapper
    {
        private bool useDefaultConfiguration = true;

        /// <summary>Gets the logger.</summary>
        protected ILoggerFacade Logger { get; set; }

        /// <summary>Gets the module catalog.</summary>
        protected IModuleCatalog ModuleCatalog { get; set; }

        /// <summary>Gets the shell.</summary>
        protected DependencyObject Shell { get; set; }

        /// <summary>Gets the container.</summary>
        public IUnityContainer Container { get; protected set; }

        /// <summary>
        /// Runs the bootstrapper with the framework's services registered.
        /// </summary>
        public void Run()
        {
            this.Run(true);
        }

        /// <summary>
        /// Runs the bootstrapper.
        /// </summary>
        /// <param name="runWithDefaultConfiguration"><c>true</c> to register the framework's services.</param>
        public virtual void Run(bool runWithDefaultConfiguration)
        {
            this.useDefaultConfiguration = runWithDefaultConfiguration;

            this.Logger = this.CreateLogger();
            if (this.Logger == null)
            {
                throw new InvalidOperationException("CreateLogger returned no logger.");
            }

            this.ModuleCatalog = this.CreateModuleCatalog();
            if (this.ModuleCatalog == null)
            {
                throw new InvalidOperationException("CreateModuleCatalog returned no module catalog.");
            }

            this.ConfigureModuleCatalog();

            this.Container = this.CreateContainer();
            if (this.Container == null)
            {
                throw new InvalidOperationException("CreateContainer returned no container.");
            }

            this.ConfigureContainer();
            this.ConfigureServiceLocator();
            this.ConfigureRegionAdapterMappings();
            this.ConfigureDefaultRegionBehaviors();

            this.Shell = this.CreateShell();
            if (this.Shell != null)
            {
                RegionManager.SetRegionManager(this.Shell, this.Container.Resolve<IRegionManager>());
                RegionManager.UpdateRegions();
                this.InitializeShell();
            }

            if (this.Container.IsRegistered<IModuleManager>())
            {
                this.InitializeModules();
            }

            this.Logger.Log("Bootstrapper sequence completed", Category.Debug, Priority.Low);
        }

        /// <summary>
        /// Creates the logger; a <see cref="TextLogger"/> by default.
        /// </summary>
        /// <returns>The logger.</returns>
        protected virtual ILoggerFacade CreateLogger()
        {
            return new TextLogger();
        }

        /// <summary>
        /// Creates the module catalog; an empty <see cref="Modularity.ModuleCatalog"/> by default.
        /// </summary>
        /// <returns>The catalog.</returns>
        protected virtual IModuleCatalog CreateModuleCatalog()
        {
            return new ModuleCatalog();
        }

        /// <summary>
        /// Fills the module catalog; nothing by default.
        /// </summary>
        protected virtual void ConfigureModuleCatalog()
        {
        }

        /// <summary>
        /// Creates the container.
        /// </summary>
        /// <returns>The container.</returns>
        protected virtual IUnityContainer CreateContainer()
        {
            return new UnityContainer();
        }

        /// <summary>
        /// Registers the logger, the catalog and, with the default configuration, the framework's
        /// services (each only if not registered yet).
        /// </summary>
        protected virtual void ConfigureContainer()
        {
            this.Container.RegisterInstance<ILoggerFacade>(this.Logger);
            this.Container.RegisterInstance<IModuleCatalog>(this.ModuleCatalog);

            if (this.useDefaultConfiguration)
            {
                this.RegisterTypeIfMissing(typeof(IServiceLocator), typeof(UnityServiceLocatorAdapter), true);
                this.RegisterTypeIfMissing(typeof(IModuleInitializer), typeof(ModuleInitializer), true);
                this.RegisterTypeIfMissing(typeof(IModuleManager), typeof(ModuleManager), true);
                this.RegisterTypeIfMissing(typeof(RegionAdapterMappings), typeof(RegionAdapterMappings), true);
                this.RegisterTypeIfMissing(typeof(IRegionManager), typeof(RegionManager), true);
                this.RegisterTypeIfMissing(typeof(IEventAggregator), typeof(EventAggregator), true);
                this.RegisterTypeIfMissing(typeof(IRegionBehaviorFactory), typeof(RegionBehaviorFactory), true);
            }
        }

        /// <summary>
        /// Makes the container the ambient service locator.
        /// </summary>
        protected virtual void ConfigureServiceLocator()
        {
            IServiceLocator serviceLocator = this.Container.Resolve<IServiceLocator>();
            ServiceLocator.SetLocatorProvider(() => serviceLocator);
        }

        /// <summary>
        /// Gives the region adapter mappings; subclasses register their adapters on them.
        /// </summary>
        /// <returns>The mappings, or <c>null</c> if none are registered.</returns>
        protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            return this.Container.IsRegistered<RegionAdapterMappings>() ? this.Container.Resolve<RegionAdapterMappings>() : null;
        }

        /// <summary>
        /// Gives the factory of the behaviors every region gets; subclasses add their behaviors.
        /// </summary>
        /// <returns>The factory, or <c>null</c> if none is registered.</returns>
        protected virtual IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
        {
            return this.Container.IsRegistered<IRegionBehaviorFactory>() ? this.Container.Resolve<IRegionBehaviorFactory>() : null;
        }

        /// <summary>
        /// Creates the shell.
        /// </summary>
        /// <returns>The shell, or <c>null</c>.</returns>
        protected abstract DependencyObject CreateShell();

        /// <summary>
        /// Prepares the created shell; nothing by default.
        /// </summary>
        protected virtual void InitializeShell()
        {
        }

        /// <summary>
        /// Initializes the modules through the module manager.
        /// </summary>
        protected virtual void InitializeModules()
        {
            this.Container.Resolve<IModuleManager>().Run();
        }

        /// <summary>
        /// Registers a type unless its interface is already registered.
        /// </summary>
        /// <param name="fromType">The type asked for.</param>
        /// <param name="toType">The type built.</param>
        /// <param name="registerAsSingleton"><c>true</c> for one instance per container.</param>
        protected void RegisterTypeIfMissing(Type fromType, Type toType, bool registerAsSingleton)
        {
            if (this.Container.IsRegistered(fromType))
            {
                this.Logger.Log("Type is already registered: " + fromType.Name, Category.Debug, Priority.Low);
                return;
            }

            if (registerAsSingleton)
            {
                this.Container.RegisterType(fromType, toType, new ContainerControlledLifetimeManager());
            }
            else
            {
                this.Container.RegisterType(fromType, toType);
            }
        }
    }
}
