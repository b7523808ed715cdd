// Stand-in for Prism 2 (Microsoft.Practices.Composite): the module catalog, written from this program's calls.
namespace Microsoft.Practices.Composite.Modularity
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// The modules of the application.
    /// </summary>
    public interface IModuleCatalog
    {
        /// <summary>Gets the modules, in the order they were added.</summary>
        IEnumerable<ModuleInfo> Modules { get; }

        /// <summary>Gets the modules a module depends on.</summary>
        /// <param name="moduleInfo">The module.</param>
        /// <returns>Its dependencies.</returns>
        IEnumerable<ModuleInfo> GetDependentModules(ModuleInfo moduleInfo);

        /// <summary>
        /// Adds to some modules every module they depend on, directly or not, dependencies first.
        /// </summary>
        /// <param name="modules">The modules.</param>
        /// <returns>The modules with their dependencies, dependencies first.</returns>
        IEnumerable<ModuleInfo> CompleteListWithDependencies(IEnumerable<ModuleInfo> modules);

        /// <summary>Checks the catalog.</summary>
        void Initialize();

        /// <summary>Adds a module.</summary>
        /// <param name="moduleInfo">The module.</param>
        void AddModule(ModuleInfo moduleInfo);
    }

    /// <summary>
    /// A catalog filled in code, checked for unique names and known, acyclic dependencies.
    /// </summary>
    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> modules = new List<ModuleInfo>();

        private bool isLoaded;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleCatalog"/> class.
        /// </summary>
        public ModuleCatalog()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleCatalog"/> class with modules.
        /// </summary>
        /// <param name="modules">The modules.</param>
        public ModuleCatalog(IEnumerable<ModuleInfo> modules)
        {
            if (modules == null)
            {
                throw new ArgumentNullException("modules");
            }

            this.modules.AddRange(modules);
        }

        /// <inheritdoc />
        public virtual IEnumerable<ModuleInfo> Modules
        {
            get { return this.modules; }
        }

        /// <summary>
        /// Adds a module by its type, named after the type.
        /// </summary>
        /// <param name="moduleType">The module's type.</param>
        /// <param name="dependsOn">Names of the modules it needs first.</param>
        /// <returns>This catalog.</returns>
        public ModuleCatalog AddModule(Type moduleType, params string[] dependsOn)
        {
            return this.AddModule(moduleType, InitializationMode.WhenAvailable, dependsOn);
        }

        /// <summary>
        /// Adds a module by its type, named after the type.
        /// </summary>
        /// <param name="moduleType">The module's type.</param>
        /// <param name="initializationMode">When it is initialized.</param>
        /// <param name="dependsOn">Names of the modules it needs first.</param>
        /// <returns>This catalog.</returns>
        public ModuleCatalog AddModule(Type moduleType, InitializationMode initializationMode, params string[] dependsOn)
        {
            if (moduleType == null)
            {
                throw new ArgumentNullException("moduleType");
            }

            var moduleInfo = new ModuleInfo(moduleType.Name, moduleType.AssemblyQualifiedName, dependsOn)
            {
                InitializationMode = initializationMode,
                State = ModuleState.ReadyForInitialization
            };
            this.AddModule(moduleInfo);
            return this;
        }

        /// <inheritdoc />
        public virtual void AddModule(ModuleInfo moduleInfo)
        {
            if (moduleInfo == null)
            {
                throw new ArgumentNullException("moduleInfo");
            }

            this.modules.Add(moduleInfo);
        }

        /// <inheritdoc />
        public virtual IEnumerable<ModuleInfo> GetDependentModules(ModuleInfo moduleInfo)
        {
            if (moduleInfo == null)
            {
                throw new ArgumentNullException("moduleInfo");
            }

            this.EnsureCatalogValidated();
            return moduleInfo.DependsOn.Select(this.FindModule).ToList();
        }

        /// <inheritdoc />
        public virtual IEnumerable<ModuleInfo> CompleteListWithDependencies(IEnumerable<ModuleInfo> modules)
        {
            if (modules == null)
            {
                throw new ArgumentNullException("modules");
            }

            this.EnsureCatalogValidated();
            var result = new List<ModuleInfo>();
            foreach (ModuleInfo module in modules)
            {
                this.AddWithDependencies(module, result, new HashSet<ModuleInfo>());
            }

            return result;
        }

        /// <inheritdoc />
        public virtual void Initialize()
        {
            if (!this.isLoaded)
            {
                this.Validate();
                this.isLoaded = true;
            }
        }

        /// <summary>
        /// Checks that module names are unique and that every dependency is a known module and
        /// no dependency cycle exists.
        /// </summary>
        public virtual void Validate()
        {
            var duplicate = this.Modules.GroupBy(m => m.ModuleName).FirstOrDefault(g => g.Count() > 1);
            if (duplicate != null)
            {
                throw new ModularityException(duplicate.Key, string.Format(CultureInfo.CurrentCulture, "A module named {0} was added more than once.", duplicate.Key));
            }

            foreach (ModuleInfo module in this.Modules)
            {
                this.AddWithDependencies(module, new List<ModuleInfo>(), new HashSet<ModuleInfo>());
            }
        }

        /// <summary>
        /// Validates the catalog on first use.
        /// </summary>
        protected virtual void EnsureCatalogValidated()
        {
            this.Initialize();
        }

        private ModuleInfo FindModule(string moduleName)
        {
            ModuleInfo found = this.Modules.FirstOrDefault(m => m.ModuleName == moduleName);
            if (found == null)
            {
                throw new ModularityException(moduleName, string.Format(CultureInfo.CurrentCulture, "The module {0} is depended on but is not in the catalog.", moduleName));
            }

            return found;
        }

        private void AddWithDependencies(ModuleInfo module, List<ModuleInfo> result, HashSet<ModuleInfo> visiting)
        {
            if (result.Contains(module))
            {
                return;
            }

            if (!visiting.Add(module))
            {
                throw new ModularityException(module.ModuleName, string.Format(CultureInfo.CurrentCulture, "The module {0} takes part in a dependency cycle.", module.ModuleName));
            }

            foreach (string dependency in module.DependsOn)
            {
                this.AddWithDependencies(this.FindModule(dependency), result, visiting);
            }

            visiting.Remove(module);
            result.Add(module);
        }
    }
}
