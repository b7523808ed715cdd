// Stand-in for Prism 2 (Microsoft.Practices.Composite): the module contract, written from this program's calls.
namespace Microsoft.Practices.Composite.Modularity
{
    /// <summary>
    /// A module: its <see cref="Initialize"/> registers the module's types and views.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Initializes the module.
        /// </summary>
        void Initialize();
    }
}
