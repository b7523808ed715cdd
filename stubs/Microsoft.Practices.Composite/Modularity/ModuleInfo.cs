// Stand-in for Prism 2 (Microsoft.Practices.Composite): what the catalog knows of a module, written from this program's calls.
namespace Microsoft.Practices.Composite.Modularity
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// When a module is initialized.
    /// </summary>
    public enum InitializationMode
    {
        /// <summary>As soon as the module manager runs.</summary>
        WhenAvailable,

        /// <summary>Only when asked for by name.</summary>
        OnDemand
    }

    /// <summary>
    /// How far a module has got.
    /// </summary>
    public enum ModuleState
    {
        /// <summary>Not loaded yet.</summary>
        NotStarted,

        /// <summary>Its type is available.</summary>
        ReadyForInitialization,

        /// <summary>Being initialized.</summary>
        Initializing,

        /// <summary>Initialized.</summary>
        Initialized
    }

    /// <summary>
    /// A module in a catalog: its name, type, dependencies and state.
    /// </summary>
    public class ModuleInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleInfo"/> class.
        /// </summary>
        public ModuleInfo()
            : this(null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleInfo"/> class.
        /// </summary>
        /// <param name="name">The module's name.</param>
        /// <param name="type">The assembly-qualified name of the module's type.</param>
        /// <param name="dependsOn">Names of the modules it needs first.</param>
        public ModuleInfo(string name, string type, params string[] dependsOn)
        {
            this.ModuleName = name;
            this.ModuleType = type;
            this.DependsOn = new Collection<string>();
            if (dependsOn != null)
            {
                foreach (string dependency in dependsOn)
                {
                    this.DependsOn.Add(dependency);
                }
            }
        }

        /// <summary>Gets or sets the module's name.</summary>
        public string ModuleName { get; set; }

        /// <summary>Gets or sets the assembly-qualified name of the module's type.</summary>
        public string ModuleType { get; set; }

        /// <summary>Gets or sets the names of the modules it needs first.</summary>
        public Collection<string> DependsOn { get; set; }

        /// <summary>Gets or sets when the module is initialized.</summary>
        public InitializationMode InitializationMode { get; set; }

        /// <summary>Gets or sets where the module's assembly is (unused when its type is loaded).</summary>
        public string Ref { get; set; }

        /// <summary>Gets or sets how far the module has got.</summary>
        public ModuleState State { get; set; }
    }
}
