namespace Dalsario.PluginInterface.PluginBase
{
    using System.Reflection;
    using Microsoft.Practices.Unity;
    using Dalsario.ObjectModel.Plugin;
    using Dalsario.PluginInterface.Interfaces;

    /// <summary>
    /// Base class of the plug-in modules. A plug-in sets its key, assembly, child container and
    /// abilities in its constructor or <see cref="Initialize"/>, registers its types in its child
    /// container and hands itself to the <see cref="Core.Interfaces.IPluginController"/>.
    /// </summary>
    public abstract class AbstractPlugin : IPluginModule
    {
        /// <summary>
        /// Gets or sets the key identifying the plug-in.
        /// </summary>
        public PluginKey PluginKey { get; protected set; }

        /// <summary>
        /// Gets or sets the assembly of the plug-in.
        /// </summary>
        public Assembly PluginAssembly { get; protected set; }

        /// <summary>
        /// Gets or sets the child container the plug-in registers its types in.
        /// </summary>
        public IUnityContainer ChildContainer { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether the plug-in offers a wizard.
        /// </summary>
        public bool SupportsWizard { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether the plug-in offers an analysis.
        /// </summary>
        public bool SupportsAnalysis { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether the plug-in imports samples.
        /// </summary>
        public bool SupportsSamplesImport { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether the plug-in runs behind web services, without
        /// its user interface (then it registers neither its services nor its view models).
        /// </summary>
        protected bool UsingWebservices { get; set; }

        /// <summary>
        /// Initializes the plug-in: sets its key and registers its types.
        /// </summary>
        public abstract void Initialize();
    }
}
