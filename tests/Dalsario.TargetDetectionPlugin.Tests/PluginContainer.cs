namespace Dalsario.TargetDetectionPlugin.Tests
{
    using System;
    using System.Collections.Generic;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.MitavikAuth.Services;

    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.PluginInterface.Core;
    using Dalsario.PluginInterface.Core.Interfaces;

    /// <summary>
    /// The container the bootstrapper fills before the plug-ins, reduced to what the target
    /// detection plug-in resolves, with the plug-in module initialised into its child container.
    /// </summary>
    internal static class PluginContainer
    {
        /// <summary>
        /// Creates the application container, initialises the plug-in module and returns the
        /// module's child container.
        /// </summary>
        /// <returns>The child container of the target detection plug-in.</returns>
        public static IUnityContainer Create()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IUnityContainer>(container);
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRalsatraLoggerFacade>(new NullLogger());
            container.RegisterType<IUserManagementService, UserManagementService>(new ContainerControlledLifetimeManager());

            // PluginInterfaceModule.Initialize and the service registrations of AnalysisLibraryModule.Initialize.
            container.RegisterType<IPluginController, PluginController>(new ContainerControlledLifetimeManager());
            container.RegisterType<ITargetAwareQuantificationAnalysisService, QuantificationAnalysisService>();
            container.RegisterType<IQuantificationAnalysisService, QuantificationAnalysisService>();
            container.RegisterType<IMeltAnalysisService, MeltAnalysisService>();
            container.RegisterType<IResultsAggregationService, ResultsAggregationService>(new ContainerControlledLifetimeManager());
            container.RegisterType<Dalsario.AnalysisLibrary.Resources.IConstantsService, Dalsario.AnalysisLibrary.Resources.ConstantsService>();
            container.RegisterType<IMappedTargetService, MappedTargetService>(new ContainerControlledLifetimeManager());

            var module = new TargetDetectionPluginModule(container);
            module.Initialize();
            module.ChildContainer.RegisterInstance<IUnityContainer>(module.ChildContainer);
            return module.ChildContainer;
        }

        /// <summary>
        /// A logger that writes nowhere.
        /// </summary>
        private sealed class NullLogger : IRalsatraLoggerFacade
        {
            public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
            {
            }

            public void Log(RalsatraLogCategory category, Exception ex)
            {
            }

            public bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category)
            {
                return false;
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
