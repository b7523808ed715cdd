namespace Dalsario.PluginInterface.Interfaces
{
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Unity;
    using Dalsario.ObjectModel.Plugin;
    using System.Diagnostics;
    using System.Reflection;

    /// <summary>
    /// Interface for plugins
    /// </summary>
    public interface IPluginModule : IModule
    {
        /// <summary>
        /// Identifies the plugin with a class and type key
        /// </summary>
        PluginKey PluginKey { [DebuggerStepThrough]get; }

        /// <summary>
        /// Gets the plugin assembly
        /// </summary>
        /// <value>The plugin assembly.</value>
        Assembly PluginAssembly { [DebuggerStepThrough]get; }

        /// <summary>
        /// Gets the child container.
        /// </summary>
        /// <value>The child container.</value>
        IUnityContainer ChildContainer { [DebuggerStepThrough]get; }

        /// <summary>
        /// Determines if the plugin performs a wizard pattern. 
        /// </summary>
        bool SupportsWizard { [DebuggerStepThrough]get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IPluginModule"/> supports analysis.
        /// </summary>
        bool SupportsAnalysis { [DebuggerStepThrough]get; }

        /// <summary>
        /// Determines if the plugin supports samples import.
        /// </summary>
        bool SupportsSamplesImport { [DebuggerStepThrough]get; }
    }
}
