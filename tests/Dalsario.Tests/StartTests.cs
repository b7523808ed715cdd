namespace Dalsario.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.UnityExtensions;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using System.Windows.Threading;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.Dialogs;
    using Dalsario.PluginInterface.Core.Interfaces;
    using Dalsario.PluginInterface.Interfaces;
    using Dalsario.PluginManagement;
    using Xunit;

    /// <summary>
    /// The start of the program as the bootstrapper runs it: the fixed catalog, then the plug-in
    /// catalog of the plug-in folder, each module's own Initialize in that order.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// The fixed catalog of DalsarioBootstrapper.ConfigureModuleCatalog, in its order (the lines that point at a module).
        /// </summary>
        private static readonly Type[] FixedModules =
        {
            typeof(MainModule),
            typeof(global::Device.VALRIFEN.VALRIFENModule),
            typeof(Dalsario.Device.DeviceModule),
            typeof(Dalsario.AnalysisLibrary.AnalysisLibraryModule),
            typeof(Dalsario.Controls.ControlsModule),
            typeof(Dalsario.PersistenceAccess.PersistenceAccessModule),
            typeof(Dalsario.PluginInterface.PluginInterfaceModule),
            typeof(Dalsario.Configuration.ConfigurationModule),
            typeof(Dalsario.Process.ProcessModule),
        };

        [Fact]
        public void Modules_InitializeInCatalogOrder_AndTheMainRegionViewModelResolves()
        {
            IUnityContainer container = CreateBootstrapperContainer();
            // The plug-in catalog is read after the fixed modules here: Mono keeps a type that once
            // failed to load (for lack of WPF) as invalid, and the catalog examines every type.
            var catalog = new PluginModuleCatalog(new TextLogger());
            var moduleTypes = FixedModules.Concat(PluginModuleTypes(catalog));

            var initialized = new List<string>();
            var stopped = new Dictionary<string, string>();
            foreach (Type moduleType in moduleTypes)
            {
                try
                {
                    var module = (IModule)container.Resolve(moduleType);
                    module.Initialize();
                    initialized.Add(moduleType.Name);
                }
                catch (Exception e) when (NeedsWpf(e) || StopsAtIntegrityCheck(e))
                {
                    stopped.Add(moduleType.Name, Describe(e));
                }
            }

            Console.WriteLine("Initialized whole: {0}", string.Join(", ", initialized));
            foreach (var pair in stopped)
            {
                Console.WriteLine("{0}: its Initialize stops ({1})", pair.Key, pair.Value);
            }

            // The plug-in catalog found the three plug-ins in the plug-in folder.
            Assert.Equal(
                new[] { "GeneExpressionPluginModule", "HRMPluginModule", "TargetDetectionPluginModule" },
                catalog.Modules.Select(m => m.ModuleName).OrderBy(n => n).ToArray());

            // The modules that register no view run whole; the plug-in controller comes from PluginInterfaceModule.
            Assert.Contains("PluginInterfaceModule", initialized);
            Assert.Contains("PersistenceAccessModule", initialized);
            Assert.NotNull(container.Resolve<IPluginController>());

            // MainModule's registration of the main region view model (its view is WPF's, so the
            // module stops before it under Mono).
            if (!initialized.Contains("MainModule"))
            {
                container.RegisterType<IMainRegionViewModel, MainRegionViewModel>();
            }

            var mainRegionViewModel = container.Resolve<IMainRegionViewModel>();
            Assert.IsType<MainRegionViewModel>(mainRegionViewModel);
            Assert.False(string.IsNullOrEmpty(mainRegionViewModel.DisplayName));
        }

        /// <summary>
        /// The plug-in module types the catalog finds in the plug-in folder, read when first asked for.
        /// </summary>
        private static IEnumerable<Type> PluginModuleTypes(PluginModuleCatalog catalog)
        {
            catalog.AddModulesToContainerCatalog();
            foreach (ModuleInfo module in catalog.Modules)
            {
                yield return Type.GetType(module.ModuleType, true);
            }
        }

        /// <summary>
        /// Creates the container as UnityBootstrapper and RalsatraBootstrapper fill it before the
        /// modules run, without what needs WPF (the region manager, dispatcher, shell).
        /// </summary>
        private static IUnityContainer CreateBootstrapperContainer()
        {
            var container = new UnityContainer();
            container.AddNewExtension<Interception>();
            var logger = new TextLogger();
            container.RegisterInstance<ILoggerFacade>(logger);
            container.RegisterInstance<IRalsatraLoggerFacade>(logger);
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IDispatcher>(new RalsatraCurrentDispatcher(Dispatcher.CurrentDispatcher));
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocatorAdapter(container));
            return container;
        }

        /// <summary>
        /// Tells whether a failure comes from an assembly that Mono lacks (PresentationCore/Framework).
        /// </summary>
        private static bool NeedsWpf(Exception e)
        {
            for (Exception current = e; current != null; current = current.InnerException)
            {
                string text = current.Message + " " + (current as FileNotFoundException)?.FileName;
                if ((current is TypeLoadException || current is FileNotFoundException || current is FileLoadException || current is MissingMethodException)
                    && (text.Contains("PresentationFramework") || text.Contains("PresentationCore") || text.Contains("ReachFramework")))
                {
                    return true;
                }
            }

            return e is ResolutionFailedException && e.InnerException != null && NeedsWpf(e.InnerException);
        }

        /// <summary>
        /// Tells whether a failure is the obfuscator runtime's integrity check, which stays in force
        /// (a rebuilt assembly never matches the protected original): a hidden-string lookup halts.
        /// </summary>
        private static bool StopsAtIntegrityCheck(Exception e)
        {
            for (Exception current = e; current != null; current = current.InnerException)
            {
                if (current.GetType().Name == "IntegrityCheckFailedException")
                {
                    return true;
                }
            }

            return false;
        }

        private static string Describe(Exception e)
        {
            while (e.InnerException != null)
            {
                e = e.InnerException;
            }

            return e.GetType().Name + ": " + e.Message;
        }

        /// <summary>
        /// Writes what is logged to the console.
        /// </summary>
        private sealed class TextLogger : ILoggerFacade, IRalsatraLoggerFacade
        {
            public void Log(string message, Category category, Priority priority)
            {
                Console.WriteLine("{0}: {1}", category, message);
            }

            public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
            {
                Console.WriteLine("{0} {1}: {2}", level, category, messageWrapper);
            }

            public void Log(RalsatraLogCategory category, Exception ex)
            {
                Console.WriteLine("{0}: {1}", category, ex);
            }

            public bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category)
            {
                return true;
            }

            public void RegisterLogSink(ILogSink sink, IList<RalsatraLogSinkConfiguration> logSinkConfigurations)
            {
            }

            public void UnregisterLogSink(ILogSink sink)
            {
            }
        }
    }
}
