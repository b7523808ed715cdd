// Stand-in for Prism 2 (Microsoft.Practices.Composite): module initialization in catalog order, written from this program's calls.
namespace Microsoft.Practices.Composite.Modularity
{
    using System;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.ServiceLocation;

    /// <summary>
    /// A failure while loading or initializing a module.
    /// </summary>
    [Serializable]
    public class ModularityException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModularityException"/> class.
        /// </summary>
        /// <param name="moduleName">The module.</param>
        /// <param name="message">The message.</param>
        public ModularityException(string moduleName, string message)
            : this(moduleName, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModularityException"/> class.
        /// </summary>
        /// <param name="moduleName">The module.</param>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The cause.</param>
        public ModularityException(string moduleName, string message, Exception innerException)
            : base(message, innerException)
        {
            this.ModuleName = moduleName;
        }

        /// <summary>Gets or sets the module's name.</summary>
        public string ModuleName { get; set; }
    }

    /// <summary>
    /// A failure in a module's construction or <see cref="IModule.Initialize"/>.
    /// </summary>
    [Serializable]
    public class ModuleInitializeException : ModularityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleInitializeException"/> class.
        /// </summary>
        /// <param name="moduleName">The module.</param>
        /// <param name="assemblyName">The module's assembly.</param>
        /// <param name="message">The cause's message.</param>
        /// <param name="innerException">The cause.</param>
        public ModuleInitializeException(string moduleName, string assemblyName, string message, Exception innerException)
            : base(
                moduleName,
                string.Format(CultureInfo.CurrentCulture, "An exception occurred while initializing module '{0}' (assembly {1}): {2}", moduleName, assemblyName, message),
                innerException)
        {
        }
    }

    /// <summary>
    /// Creates and initializes one module.
    /// </summary>
    public interface IModuleInitializer
    {
        /// <summary>
        /// Creates the module and runs its <see cref="IModule.Initialize"/>.
        /// </summary>
        /// <param name="moduleInfo">The module.</param>
        void Initialize(ModuleInfo moduleInfo);
    }

    /// <summary>
    /// Creates a module through the service locator (so its constructor gets its dependencies) and
    /// initializes it.
    /// </summary>
    public class ModuleInitializer : IModuleInitializer
    {
        private readonly IServiceLocator serviceLocator;

        private readonly ILoggerFacade loggerFacade;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleInitializer"/> class.
        /// </summary>
        /// <param name="serviceLocator">Creates the modules.</param>
        /// <param name="loggerFacade">Logs failures.</param>
        public ModuleInitializer(IServiceLocator serviceLocator, ILoggerFacade loggerFacade)
        {
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }

            if (loggerFacade == null)
            {
                throw new ArgumentNullException("loggerFacade");
            }

            this.serviceLocator = serviceLocator;
            this.loggerFacade = loggerFacade;
        }

        /// <inheritdoc />
        public void Initialize(ModuleInfo moduleInfo)
        {
            if (moduleInfo == null)
            {
                throw new ArgumentNullException("moduleInfo");
            }

            try
            {
                moduleInfo.State = ModuleState.Initializing;
                IModule module = this.CreateModule(moduleInfo.ModuleType);
                module.Initialize();
                moduleInfo.State = ModuleState.Initialized;
            }
            catch (Exception ex)
            {
                this.HandleModuleInitializationError(moduleInfo, ex);
            }
        }

        /// <summary>
        /// Logs a failure and throws it wrapped in a <see cref="ModuleInitializeException"/>.
        /// </summary>
        /// <param name="moduleInfo">The module.</param>
        /// <param name="exception">The failure.</param>
        public virtual void HandleModuleInitializationError(ModuleInfo moduleInfo, Exception exception)
        {
            Exception moduleException = exception as ModularityException;
            if (moduleException == null)
            {
                Type type = Type.GetType(moduleInfo.ModuleType, false);
                moduleException = new ModuleInitializeException(
                    moduleInfo.ModuleName,
                    type == null ? moduleInfo.Ref : type.Assembly.FullName,
                    exception.Message,
                    exception);
            }

            this.loggerFacade.Log(moduleException.ToString(), Category.Exception, Priority.High);
            throw moduleException;
        }

        /// <summary>
        /// Creates a module from the assembly-qualified name of its type.
        /// </summary>
        /// <param name="typeName">The type's name.</param>
        /// <returns>The module.</returns>
        protected virtual IModule CreateModule(string typeName)
        {
            Type moduleType = Type.GetType(typeName, true);
            return (IModule)this.serviceLocator.GetInstance(moduleType);
        }
    }

    /// <summary>
    /// Initializes the modules of the catalog.
    /// </summary>
    public interface IModuleManager
    {
        /// <summary>Initializes every module that is initialized when available.</summary>
        void Run();

        /// <summary>Initializes a module (and its dependencies) by name.</summary>
        /// <param name="moduleName">The module's name.</param>
        void LoadModule(string moduleName);
    }

    /// <summary>
    /// Initializes the catalog's modules in catalog order, each after the modules it depends on.
    /// </summary>
    public class ModuleManager : IModuleManager
    {
        private readonly IModuleInitializer moduleInitializer;

        private readonly IModuleCatalog moduleCatalog;

        private readonly ILoggerFacade loggerFacade;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleManager"/> class.
        /// </summary>
        /// <param name="moduleInitializer">Initializes one module.</param>
        /// <param name="moduleCatalog">The catalog.</param>
        /// <param name="loggerFacade">The logger.</param>
        public ModuleManager(IModuleInitializer moduleInitializer, IModuleCatalog moduleCatalog, ILoggerFacade loggerFacade)
        {
            if (moduleInitializer == null)
            {
                throw new ArgumentNullException("moduleInitializer");
            }

            if (moduleCatalog == null)
            {
                throw new ArgumentNullException("moduleCatalog");
            }

            if (loggerFacade == null)
            {
                throw new ArgumentNullException("loggerFacade");
            }

            this.moduleInitializer = moduleInitializer;
            this.moduleCatalog = moduleCatalog;
            this.loggerFacade = loggerFacade;
        }

        /// <summary>Gets the catalog.</summary>
        protected IModuleCatalog ModuleCatalog
        {
            get { return this.moduleCatalog; }
        }

        /// <inheritdoc />
        public void Run()
        {
            this.moduleCatalog.Initialize();
            var modules = this.moduleCatalog.Modules.Where(m => m.InitializationMode == InitializationMode.WhenAvailable).ToList();
            this.LoadModules(modules);
        }

        /// <inheritdoc />
        public void LoadModule(string moduleName)
        {
            var modules = this.moduleCatalog.Modules.Where(m => m.ModuleName == moduleName).ToList();
            if (modules.Count != 1)
            {
                throw new ModularityException(moduleName, string.Format(CultureInfo.CurrentCulture, "The module {0} is not in the catalog exactly once.", moduleName));
            }

            this.LoadModules(modules);
        }

        private void LoadModules(System.Collections.Generic.IEnumerable<ModuleInfo> modules)
        {
            foreach (ModuleInfo module in this.moduleCatalog.CompleteListWithDependencies(modules))
            {
                if (module.State != ModuleState.Initialized && module.State != ModuleState.Initializing)
                {
                    this.loggerFacade.Log("Initializing module " + module.ModuleName, Category.Debug, Priority.Low);
                    this.moduleInitializer.Initialize(module);
                }
            }
        }
    }
}
