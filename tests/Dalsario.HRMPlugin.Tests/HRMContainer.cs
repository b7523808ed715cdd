namespace Dalsario.HRMPlugin.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;

    using Dalsario.AnalysisLibrary.Services;

    /// <summary>
    /// The child container of the HRM plug-in holding its services as HRMPluginModule registers
    /// them (its InitializeServices step). The module's Initialize also merges its WPF resources and
    /// registers its views, whose types cannot load under Mono, so only that step is run here; the
    /// parent container holds what the application's modules register before (event aggregator,
    /// logger, and the mapped target service of AnalysisLibraryModule).
    /// </summary>
    internal static class HRMContainer
    {
        public static IUnityContainer Create()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRalsatraLoggerFacade>(new NullLogger());
            container.RegisterType<IMappedTargetService, MappedTargetService>(new ContainerControlledLifetimeManager());

            var module = new HRMPluginModule(container);
            typeof(HRMPluginModule).GetMethod("InitializeServices", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(module, null);
            return module.ChildContainer;
        }

        /// <summary>
        /// A logger that drops every message.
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
