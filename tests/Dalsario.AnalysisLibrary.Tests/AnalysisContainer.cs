namespace Dalsario.AnalysisLibrary.Tests
{
    using System;
    using System.Collections.Generic;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;

    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.Resources;
    using Dalsario.AnalysisLibrary.Services;

    /// <summary>
    /// A container holding the analysis services as AnalysisLibraryModule.Initialize registers them.
    /// Initialize itself also registers the WPF views (GraphSelectorView, AnalysisParametersView),
    /// whose types cannot load under Mono, so the service lines of Initialize are repeated here.
    /// </summary>
    internal static class AnalysisContainer
    {
        public static IUnityContainer Create()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRalsatraLoggerFacade>(new NullLogger());

            // The service registrations of AnalysisLibraryModule.Initialize.
            container.RegisterType<ITargetAwareQuantificationAnalysisService, QuantificationAnalysisService>();
            container.RegisterType<IQuantificationAnalysisService, QuantificationAnalysisService>();
            container.RegisterType<IMeltAnalysisService, MeltAnalysisService>();
            container.RegisterType<IResultsAggregationService, ResultsAggregationService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IConstantsService, ConstantsService>();
            container.RegisterType<IMappedTargetService, MappedTargetService>(new ContainerControlledLifetimeManager());
            return container;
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
