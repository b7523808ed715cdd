namespace Dalsario.PluginInterface.Core.Interfaces
{
    using Microsoft.Practices.Unity;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.PluginInterface.Interfaces;
    using Dalsario.ObjectModel.Plugin;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Interface for plugin controller
    /// </summary>
    public interface IPluginController
    {
        #region Methods

        /// <summary>
        /// Adds the plugin.
        /// </summary>
        /// <param name="plugin">The plugin module.</param>
        void AddPlugin(IPluginModule plugin);

        /// <summary>
        /// Resolve for the specified module type
        /// </summary>
        /// <typeparam name="T">Explicit type of the resolution to return</typeparam>
        /// <param name="pluginKey">Key plugin to use for the resolution</param>
        /// <returns>An object of the type requested</returns>
        T Resolve<T>(PluginKey pluginKey);

        /// <summary>
        /// Resolve for the specified plugin module type. The override allows passing parameters into 
        /// the resolution process
        /// </summary>
        /// <typeparam name="T">Explicit type of the resolution to return</typeparam>
        /// <param name="pluginKey">Key to the complete experiment document</param>
        /// <param name="parameterOverrides">Parameters to overrides</param>
        /// <returns>An object of the appropriate type</returns>
        T Resolve<T>(PluginKey pluginKey, ParameterOverrides parameterOverrides);

        #endregion

        #region Fields

        /// <summary>
        /// Gets the compatible plugins.
        /// </summary>
        /// <value>The compatible plugins.</value>
        IEnumerable<IPluginModule> CompatiblePlugins { get; }

        /// <summary>
        /// Keys of the modules that support analysis. It is a mutable List, so callers can add or
        /// remove keys; whether later calls pick up such changes depends on the implementation.
        /// </summary>
        List<PluginKey> RotorGeneAnalysisSupportingModuleKeys { get; }

        /// <summary>
        /// Gets the incompatible plugins.
        /// </summary>
        /// <value>The incompatible plugins.</value>
        IEnumerable<IPluginModule> IncompatiblePlugins { get; }

        #endregion

        /// <summary>
        /// Returns all available plugin assembliesIF SupportsAnalysis is true
        /// (it is good if not all are used by analysis)
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "EP: To complex method call to be a property")]
        IEnumerable<Assembly> GetCompatiblePluginAssemblies();

        /// <summary>
        /// Add <paramref name="pluginKey"/> to the unity container used in <paramref name="analysis"/>.
        /// <paramref name="pluginKey"/> needs to describe a plugin that is in the list of available 
        /// <see cref="CompatiblePlugins"/>.
        /// This method should be used before a call to <see cref="GetControllerForAnalysis"/>
        /// </summary>
        void AddAnalysisAndPluginKey(Analysis analysis, PluginKey pluginKey);
        /// <summary>
        /// Resolves for the specified module type
        /// Uses only the container which is owned by <paramref name="analysis"/>.
        /// <see cref="AddAnalysisAndPluginKey"/> should be called before this method.
        /// </summary>
        IAnalysisController GetControllerForAnalysis(Analysis analysis);
    }
}
