namespace Dalsario.GeneExpressionPlugin.Tests
{
    using System;
    using System.Collections.Generic;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// The plug-in's child container, filled by <see cref="GeneExpressionPluginModule"/>'s own service registrations
    /// (its Initialize also registers the WPF views, whose types cannot load under Mono).
    /// </summary>
    internal static class PluginContainer
    {
        public static IUnityContainer Create()
        {
            var host = new UnityContainer();
            host.RegisterInstance<IEventAggregator>(new EventAggregator());
            host.RegisterInstance<IRalsatraLoggerFacade>(new NullLogger());

            var module = new GeneExpressionPluginModule(host);
            module.InitializeServices();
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
