namespace Dalsario.PluginManagement
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Modularity;
    using Dalsario.PluginInterface.Interfaces;

    /// <summary>
    /// The catalog of the plug-ins: it loads the assemblies of the plug-in folder and adds a
    /// module for each plug-in module (a non-abstract <see cref="IPluginModule"/>) they hold.
    /// The folder is named by the application setting <see cref="PluginFolderSetting"/>; a
    /// relative path is taken from the folder of the application. Assemblies the plug-ins need
    /// are looked up in the plug-in folder too.
    /// </summary>
    public class PluginModuleCatalog : ModuleCatalog
    {
        /// <summary>
        /// The name of the application setting that names the plug-in folder.
        /// </summary>
        public const string PluginFolderSetting = "PluginFolder";

        /// <summary>
        /// The plug-in folder used when the setting is missing.
        /// </summary>
        public const string DefaultPluginFolder = "Plugins";

        /// <summary>
        /// The plug-in assemblies loaded by any catalog, by full name, so that the modules' types
        /// can be found by their assembly-qualified names.
        /// </summary>
        private static readonly Dictionary<string, Assembly> LoadedAssemblies = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The plug-in folders of all catalogs, searched for the assemblies the plug-ins need.
        /// </summary>
        private static readonly List<string> PluginFolders = new List<string>();

        private static bool assemblyResolveHooked;

        private readonly ILoggerFacade logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginModuleCatalog"/> class for the
        /// folder the application setting names.
        /// </summary>
        /// <param name="logger">The logger.</param>
        public PluginModuleCatalog(ILoggerFacade logger)
            : this(logger, ConfigurationManager.AppSettings[PluginFolderSetting])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginModuleCatalog"/> class for a folder.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="pluginFolder">The plug-in folder; a relative path is taken from the folder of the application; <c>null</c> or empty for <see cref="DefaultPluginFolder"/>.</param>
        public PluginModuleCatalog(ILoggerFacade logger, string pluginFolder)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            this.logger = logger;
            this.PluginFolder = Path.GetFullPath(Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory,
                string.IsNullOrEmpty(pluginFolder) ? DefaultPluginFolder : pluginFolder));
        }

        /// <summary>
        /// Gets the full path of the plug-in folder.
        /// </summary>
        public string PluginFolder { get; private set; }

        /// <summary>
        /// Loads the assemblies of the plug-in folder and adds a module for each plug-in module
        /// they hold (named after its type). A missing folder adds nothing; an assembly that cannot
        /// be loaded is logged and skipped.
        /// </summary>
        public void AddModulesToContainerCatalog()
        {
            if (!Directory.Exists(this.PluginFolder))
            {
                this.logger.Log(
                    string.Format(CultureInfo.InvariantCulture, "The plug-in folder {0} does not exist; no plug-in is loaded.", this.PluginFolder),
                    Category.Warn,
                    Priority.Medium);
                return;
            }

            HookAssemblyResolve(this.PluginFolder);
            foreach (string file in Directory.GetFiles(this.PluginFolder, "*.dll").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                foreach (Type moduleType in this.GetPluginModuleTypes(file))
                {
                    if (this.Modules.Any(m => m.ModuleName == moduleType.Name))
                    {
                        this.logger.Log(
                            string.Format(CultureInfo.InvariantCulture, "The plug-in module {0} of {1} is loaded already; skipped.", moduleType.Name, file),
                            Category.Warn,
                            Priority.Medium);
                        continue;
                    }

                    this.AddModule(new ModuleInfo(moduleType.Name, moduleType.AssemblyQualifiedName)
                    {
                        Ref = new Uri(file).AbsoluteUri,
                        InitializationMode = InitializationMode.WhenAvailable,
                        State = ModuleState.ReadyForInitialization
                    });
                    this.logger.Log(
                        string.Format(CultureInfo.InvariantCulture, "Plug-in module {0} found in {1}.", moduleType.Name, file),
                        Category.Info,
                        Priority.Low);
                }
            }
        }

        /// <summary>
        /// Makes the plug-in assemblies and the assemblies of the plug-in folders findable by name.
        /// </summary>
        /// <param name="pluginFolder">A plug-in folder.</param>
        private static void HookAssemblyResolve(string pluginFolder)
        {
            lock (LoadedAssemblies)
            {
                if (!PluginFolders.Contains(pluginFolder, StringComparer.OrdinalIgnoreCase))
                {
                    PluginFolders.Add(pluginFolder);
                }

                if (!assemblyResolveHooked)
                {
                    AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
                    assemblyResolveHooked = true;
                }
            }
        }

        /// <summary>
        /// Finds an assembly among the loaded plug-in assemblies, else in the plug-in folders.
        /// </summary>
        /// <param name="sender">The application domain.</param>
        /// <param name="args">The name of the assembly.</param>
        /// <returns>The assembly, or <c>null</c>.</returns>
        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var name = new AssemblyName(args.Name);
            lock (LoadedAssemblies)
            {
                Assembly assembly;
                if (LoadedAssemblies.TryGetValue(args.Name, out assembly))
                {
                    return assembly;
                }

                assembly = LoadedAssemblies.Values.FirstOrDefault(a => string.Equals(a.GetName().Name, name.Name, StringComparison.OrdinalIgnoreCase));
                if (assembly != null)
                {
                    return assembly;
                }

                foreach (string folder in PluginFolders)
                {
                    string file = Path.Combine(folder, name.Name + ".dll");
                    if (File.Exists(file))
                    {
                        return Assembly.LoadFrom(file);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Loads an assembly and gets the plug-in module types it holds.
        /// </summary>
        /// <param name="file">The path of the assembly.</param>
        /// <returns>The plug-in module types; none if the assembly cannot be loaded.</returns>
        private IEnumerable<Type> GetPluginModuleTypes(string file)
        {
            Assembly assembly;
            Type[] types;
            try
            {
                // An assembly the application has loaded already (e.g. a copy of a host assembly in
                // the plug-in folder) is taken as loaded, so that its types stay the host's types.
                var assemblyName = AssemblyName.GetAssemblyName(file);
                assembly = AppDomain.CurrentDomain.GetAssemblies()
                    .FirstOrDefault(a => string.Equals(a.GetName().Name, assemblyName.Name, StringComparison.OrdinalIgnoreCase))
                    ?? Assembly.LoadFrom(file);
                lock (LoadedAssemblies)
                {
                    LoadedAssemblies[assembly.FullName] = assembly;
                }

                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                this.LogLoadFailure(file, ex.LoaderExceptions.FirstOrDefault(e => e != null) ?? ex);
                types = ex.Types.Where(t => t != null).ToArray();
            }
            catch (Exception ex)
            {
                if (ex is BadImageFormatException || ex is FileLoadException || ex is FileNotFoundException || ex is IOException || ex is UnauthorizedAccessException)
                {
                    this.LogLoadFailure(file, ex);
                    return Enumerable.Empty<Type>();
                }

                throw;
            }

            return types.Where(IsPluginModule).ToList();
        }

        /// <summary>
        /// Tells whether a type of a plug-in assembly is a plug-in module; a type whose own
        /// dependencies can't be loaded is none.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>True for a plug-in module.</returns>
        private static bool IsPluginModule(Type type)
        {
            try
            {
                return type.IsClass && !type.IsAbstract && typeof(IPluginModule).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        /// <summary>
        /// Logs that an assembly of the plug-in folder could not be loaded.
        /// </summary>
        /// <param name="file">The path of the assembly.</param>
        /// <param name="exception">The failure.</param>
        private void LogLoadFailure(string file, Exception exception)
        {
            this.logger.Log(
                string.Format(CultureInfo.InvariantCulture, "The assembly {0} of the plug-in folder could not be loaded: {1}", file, exception.Message),
                Category.Warn,
                Priority.Medium);
        }
    }
}
