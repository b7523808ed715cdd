namespace Dalsario.PluginInterface.Core
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Plugin;
    using Dalsario.PluginInterface.Core.Interfaces;
    using Dalsario.PluginInterface.Interfaces;

    /// <summary>
    /// Keeps the plug-ins that were loaded and resolves their types from their child containers.
    /// A plug-in is compatible when its interface version has the major and minor version of the
    /// plug-in interface this host implements (<see cref="SupportedInterfaceVersion"/>).
    /// </summary>
    public class PluginController : IPluginController
    {
        /// <summary>
        /// The version of the plug-in interface this host implements.
        /// </summary>
        public static readonly PluginInterfaceVersion SupportedInterfaceVersion = PluginInterfaceVersion.Parse("1.0.0.0");

        private readonly object syncRoot = new object();

        private readonly List<IPluginModule> compatiblePlugins = new List<IPluginModule>();

        private readonly List<IPluginModule> incompatiblePlugins = new List<IPluginModule>();

        private readonly List<PluginKey> analysisSupportingModuleKeys = new List<PluginKey>();

        /// <summary>
        /// The key of the plug-in each kind of analysis belongs to, by the type of the analysis.
        /// </summary>
        private readonly Dictionary<Type, PluginKey> pluginKeysByAnalysisType = new Dictionary<Type, PluginKey>();

        /// <inheritdoc />
        public IEnumerable<IPluginModule> CompatiblePlugins
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.compatiblePlugins.ToList();
                }
            }
        }

        /// <inheritdoc />
        public IEnumerable<IPluginModule> IncompatiblePlugins
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.incompatiblePlugins.ToList();
                }
            }
        }

        /// <inheritdoc />
        public List<PluginKey> RotorGeneAnalysisSupportingModuleKeys
        {
            get { return this.analysisSupportingModuleKeys; }
        }

        /// <summary>
        /// Adds a plug-in; it becomes one of the <see cref="CompatiblePlugins"/> or of the
        /// <see cref="IncompatiblePlugins"/>. A plug-in added again (the same key) replaces the
        /// earlier one.
        /// </summary>
        /// <param name="plugin">The plug-in.</param>
        public void AddPlugin(IPluginModule plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            if (plugin.PluginKey == null)
            {
                throw new ArgumentException("The plug-in has no key.", "plugin");
            }

            lock (this.syncRoot)
            {
                this.compatiblePlugins.RemoveAll(p => p.PluginKey == plugin.PluginKey);
                this.incompatiblePlugins.RemoveAll(p => p.PluginKey == plugin.PluginKey);
                this.analysisSupportingModuleKeys.RemoveAll(k => k == plugin.PluginKey);

                if (IsCompatible(plugin.PluginKey))
                {
                    this.compatiblePlugins.Add(plugin);
                    if (plugin.SupportsAnalysis)
                    {
                        this.analysisSupportingModuleKeys.Add(plugin.PluginKey);
                    }
                }
                else
                {
                    this.incompatiblePlugins.Add(plugin);
                }
            }
        }

        /// <inheritdoc />
        public T Resolve<T>(PluginKey pluginKey)
        {
            return this.GetCompatiblePlugin(pluginKey).ChildContainer.Resolve<T>();
        }

        /// <inheritdoc />
        public T Resolve<T>(PluginKey pluginKey, ParameterOverrides parameterOverrides)
        {
            return this.GetCompatiblePlugin(pluginKey).ChildContainer.Resolve<T>(parameterOverrides);
        }

        /// <inheritdoc />
        public IEnumerable<Assembly> GetCompatiblePluginAssemblies()
        {
            return this.CompatiblePlugins
                .Where(p => p.SupportsAnalysis && p.PluginAssembly != null)
                .Select(p => p.PluginAssembly)
                .Distinct()
                .ToList();
        }

        /// <inheritdoc />
        public void AddAnalysisAndPluginKey(Analysis analysis, PluginKey pluginKey)
        {
            if (analysis == null)
            {
                throw new ArgumentNullException("analysis");
            }

            if (pluginKey == null)
            {
                throw new ArgumentNullException("pluginKey");
            }

            lock (this.syncRoot)
            {
                this.pluginKeysByAnalysisType[analysis.GetType()] = pluginKey;
            }
        }

        /// <summary>
        /// Gets a new controller for an analysis from the child container of the plug-in the
        /// analysis belongs to: the plug-in its key names, else the plug-in that registered the
        /// type of the analysis with <see cref="AddAnalysisAndPluginKey"/>.
        /// </summary>
        /// <param name="analysis">The analysis.</param>
        /// <returns>The controller; the analysis is not assigned to it yet.</returns>
        public IAnalysisController GetControllerForAnalysis(Analysis analysis)
        {
            if (analysis == null)
            {
                throw new ArgumentNullException("analysis");
            }

            PluginKey pluginKey;
            lock (this.syncRoot)
            {
                pluginKey = analysis.PluginKey != null && this.compatiblePlugins.Any(p => p.PluginKey == analysis.PluginKey)
                    ? analysis.PluginKey
                    : null;
                if (pluginKey == null)
                {
                    this.pluginKeysByAnalysisType.TryGetValue(analysis.GetType(), out pluginKey);
                }
            }

            if (pluginKey == null)
            {
                throw new RalsatraException(new FixedValueRalsatraMessage(string.Format(
                    CultureInfo.InvariantCulture,
                    "No plug-in is known for the analysis '{0}' ({1}).",
                    analysis.Name,
                    analysis.GetType().FullName)));
            }

            return this.Resolve<IAnalysisController>(pluginKey);
        }

        /// <summary>
        /// Checks whether a plug-in implements the plug-in interface of this host.
        /// </summary>
        /// <param name="pluginKey">The key of the plug-in.</param>
        /// <returns><c>true</c> if it is compatible.</returns>
        private static bool IsCompatible(PluginKey pluginKey)
        {
            var interfaceVersion = pluginKey.InterfaceVersion;
            return interfaceVersion != null
                && interfaceVersion.Major == SupportedInterfaceVersion.Major
                && interfaceVersion.Minor == SupportedInterfaceVersion.Minor;
        }

        /// <summary>
        /// Gets the compatible plug-in with a key.
        /// </summary>
        /// <param name="pluginKey">The key.</param>
        /// <returns>The plug-in.</returns>
        /// <exception cref="RalsatraException">No compatible plug-in has the key.</exception>
        private IPluginModule GetCompatiblePlugin(PluginKey pluginKey)
        {
            if (pluginKey == null)
            {
                throw new ArgumentNullException("pluginKey");
            }

            IPluginModule plugin;
            lock (this.syncRoot)
            {
                plugin = this.compatiblePlugins.FirstOrDefault(p => p.PluginKey == pluginKey);
            }

            if (plugin == null)
            {
                throw new RalsatraException(new FixedValueRalsatraMessage(string.Format(
                    CultureInfo.InvariantCulture,
                    "No compatible plug-in '{0}' version {1} is loaded.",
                    pluginKey.Name,
                    pluginKey.Version)));
            }

            if (plugin.ChildContainer == null)
            {
                throw new RalsatraException(new FixedValueRalsatraMessage(string.Format(
                    CultureInfo.InvariantCulture,
                    "The plug-in '{0}' has no container.",
                    pluginKey.Name)));
            }

            return plugin;
        }
    }
}
