namespace Dalsario.PluginManagement
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Microsoft.Practices.Composite.Modularity;

    /// <summary>
    /// A module catalog made of other catalogs (the fixed modules of the application, then the
    /// plug-ins): it lists their modules in the order the catalogs were added, and each module's
    /// dependencies are found in the catalog that holds the module.
    /// </summary>
    public class AggregateModuleCatalog : IModuleCatalog
    {
        private readonly List<IModuleCatalog> catalogs = new List<IModuleCatalog>();

        /// <summary>
        /// Initializes a new instance of the <see cref="AggregateModuleCatalog"/> class with an
        /// empty catalog, which takes the modules added to the aggregate itself.
        /// </summary>
        public AggregateModuleCatalog()
        {
            this.catalogs.Add(new ModuleCatalog());
        }

        /// <summary>
        /// Gets the catalogs, in the order they were added.
        /// </summary>
        public ReadOnlyCollection<IModuleCatalog> Catalogs
        {
            get { return this.catalogs.AsReadOnly(); }
        }

        /// <summary>
        /// Gets the modules of all catalogs, in the order of the catalogs.
        /// </summary>
        public IEnumerable<ModuleInfo> Modules
        {
            get { return this.catalogs.SelectMany(c => c.Modules).ToList(); }
        }

        /// <summary>
        /// Adds a catalog.
        /// </summary>
        /// <param name="catalog">The catalog.</param>
        public void AddCatalog(IModuleCatalog catalog)
        {
            if (catalog == null)
            {
                throw new ArgumentNullException("catalog");
            }

            this.catalogs.Add(catalog);
        }

        /// <summary>
        /// Gets the modules a module depends on, from the catalog that holds the module.
        /// </summary>
        /// <param name="moduleInfo">The module.</param>
        /// <returns>Its dependencies.</returns>
        public IEnumerable<ModuleInfo> GetDependentModules(ModuleInfo moduleInfo)
        {
            if (moduleInfo == null)
            {
                throw new ArgumentNullException("moduleInfo");
            }

            var catalog = this.catalogs.FirstOrDefault(c => c.Modules.Contains(moduleInfo));
            if (catalog == null)
            {
                throw new ModularityException(moduleInfo.ModuleName, "The module " + moduleInfo.ModuleName + " is in none of the catalogs.");
            }

            return catalog.GetDependentModules(moduleInfo);
        }

        /// <summary>
        /// Adds to some modules every module they depend on, each set from the catalog that holds
        /// the modules.
        /// </summary>
        /// <param name="modules">The modules.</param>
        /// <returns>The modules with their dependencies, dependencies first.</returns>
        public IEnumerable<ModuleInfo> CompleteListWithDependencies(IEnumerable<ModuleInfo> modules)
        {
            if (modules == null)
            {
                throw new ArgumentNullException("modules");
            }

            var requested = modules.ToList();
            var result = new List<ModuleInfo>();
            foreach (var catalog in this.catalogs)
            {
                var own = requested.Where(m => catalog.Modules.Contains(m)).ToList();
                if (own.Count == 0)
                {
                    continue;
                }

                foreach (var module in catalog.CompleteListWithDependencies(own))
                {
                    if (!result.Contains(module))
                    {
                        result.Add(module);
                    }
                }
            }

            var unknown = requested.FirstOrDefault(m => !result.Contains(m));
            if (unknown != null)
            {
                throw new ModularityException(unknown.ModuleName, "The module " + unknown.ModuleName + " is in none of the catalogs.");
            }

            return result;
        }

        /// <summary>
        /// Checks all catalogs.
        /// </summary>
        public void Initialize()
        {
            foreach (var catalog in this.catalogs)
            {
                catalog.Initialize();
            }
        }

        /// <summary>
        /// Adds a module to the first catalog.
        /// </summary>
        /// <param name="moduleInfo">The module.</param>
        public void AddModule(ModuleInfo moduleInfo)
        {
            this.catalogs[0].AddModule(moduleInfo);
        }
    }
}
