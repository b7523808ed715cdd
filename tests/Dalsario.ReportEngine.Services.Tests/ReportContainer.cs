namespace Dalsario.ReportEngine.Services.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.MitavikAuth.Services;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.ApplicationSettings;
    using Dalsario.PluginInterface;
    using Dalsario.Process.Services;

    /// <summary>
    /// A container filled as the program fills it for a report: the framework's services, the
    /// plug-in controller (PluginInterfaceModule), the analysis services (AnalysisLibraryModule),
    /// the XML modification service (as ProcessModule registers it) and ReportModule.
    /// </summary>
    internal static class ReportContainer
    {
        public static IUnityContainer Create()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IUnityContainer>(container);
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRalsatraLoggerFacade>(new NullLogger());
            container.RegisterType<ISecurityConfiguration, SecurityConfiguration>(new ContainerControlledLifetimeManager());

            // The system settings come from the database through the configuration module's
            // settings manager; here they are held in memory with the report images set.
            container.RegisterInstance<ISettingsManager>(new SettingsInMemory());

            new PluginInterfaceModule(container).Initialize();

            // The service registrations of AnalysisLibraryModule.Initialize.
            container.RegisterType<ITargetAwareQuantificationAnalysisService, QuantificationAnalysisService>();
            container.RegisterType<IQuantificationAnalysisService, QuantificationAnalysisService>();
            container.RegisterType<IMeltAnalysisService, MeltAnalysisService>();
            container.RegisterType<IResultsAggregationService, ResultsAggregationService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IMappedTargetService, MappedTargetService>(new ContainerControlledLifetimeManager());

            // As ProcessModule.InitializeServices registers it.
            container.RegisterType<IXmlModificationService, XmlModificationService>();

            try
            {
                new ReportModule(container).Initialize();
            }
            catch (Exception exception) when (IsMissingWpf(exception))
            {
                // Under Mono the report page's view cannot load its WPF base classes; the
                // services are registered before the page.
            }

            return container;
        }

        private static bool IsMissingWpf(Exception exception)
        {
            for (var e = exception; e != null; e = e.InnerException)
            {
                if ((e is FileNotFoundException || e is TypeLoadException || e is FileLoadException)
                    && (e.Message.Contains("PresentationFramework") || e.Message.Contains("PresentationCore") || e.Message.Contains("System.Xaml")))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Settings held in memory: the report's header and footer images are small byte arrays.
        /// </summary>
        private sealed class SettingsInMemory : ISettingsManager
        {
            private readonly SystemSettings systemSettings = new SystemSettings();

            public SettingsInMemory()
            {
                this.systemSettings.ReportSystemSettings.ReportPageHeaderImage = Convert.ToBase64String(new byte[] { 1, 2, 3, 4 });
                this.systemSettings.ReportSystemSettings.ReportConcludingImage = Convert.ToBase64String(new byte[] { 5, 6, 7 });
            }

            public GlobalSettings GetGlobalSettings()
            {
                return new GlobalSettings();
            }

            public SystemSettings GetSystemSettings()
            {
                return this.systemSettings;
            }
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
