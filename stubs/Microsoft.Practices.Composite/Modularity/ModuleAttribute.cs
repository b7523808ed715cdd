// Stand-in for Prism 2 (Microsoft.Practices.Composite): the attribute that names a module class, written from this program's calls.
namespace Microsoft.Practices.Composite.Modularity
{
    using System;

    /// <summary>
    /// Names a module class and says whether it is loaded on demand.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the name of the module.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the module is loaded on demand only.
        /// </summary>
        public bool OnDemand { get; set; }
    }
}
