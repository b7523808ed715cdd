namespace Dalsario.Process.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.MitavikAuth.Services;
    using Dalsario.ExternalInterfaces.Services;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles;

    /// <summary>
    /// A container filled as the program fills it: the bootstrapper's registrations of the
    /// experiment file services, then <see cref="ProcessModule.Initialize"/>.
    /// </summary>
    public static class ProcessContainer
    {
        public static IUnityContainer Create()
        {
            return Fill(new UnityContainer());
        }

        /// <summary>
        /// Fills a container (that may already hold the event aggregator and the logger of other modules).
        /// </summary>
        public static IUnityContainer Fill(IUnityContainer container)
        {
            container.RegisterInstance<IUnityContainer>(container);
            if (!container.IsRegistered<IEventAggregator>())
            {
                container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            }

            if (!container.IsRegistered<IRalsatraLoggerFacade>())
            {
                container.RegisterInstance<IRalsatraLoggerFacade>(new ListLogger());
            }

            container.RegisterType<ISecurityConfiguration, SecurityConfiguration>(new ContainerControlledLifetimeManager());

            // RalsatraBootstrapper registers WPF dialogs for these. The busy dialog is replaced by one
            // that records its use; the error dialog's contract names WPF's MessageBoxResult, which
            // Mono cannot load, so no error dialog is given (the save service never shows one).
            container.RegisterInstance<IBusyDialogViewModel>(new RecordingBusyDialog());
            container.RegisterType<IErrorDialogViewModel>(new InjectionFactory(c => null));

            // As DalsarioBootstrapper.ConfigureContainer registers them.
            container.RegisterType<IXmlSerializationService, XmlSerializationService>();
            container.RegisterType<IRotorGeneImportService, RotorGeneImportService>();
            container.RegisterType<ISmpFileImportService, SmpFileImportService>();
            container.RegisterType<ISignatureService, SignatureService>();

            var module = new ProcessModule(container);
            try
            {
                module.Initialize();
            }
            catch (Exception exception) when (IsMissingWpf(exception))
            {
                // Under Mono the views' registrations cannot load their WPF base classes, which
                // stops Initialize before it reaches the services; the module's own service
                // registrations are run as Initialize would have run them.
                typeof(ProcessModule).GetMethod("InitializeServices", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(module, null);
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
    }

    /// <summary>
    /// A busy dialog that records the captions it was shown with.
    /// </summary>
    public class RecordingBusyDialog : IBusyDialogViewModel
    {
        public readonly List<string> Captions = new List<string>();

        public bool IsShown { get; private set; }

        public void Show(string caption)
        {
            this.Captions.Add(caption);
            this.IsShown = true;
        }

        public void Close()
        {
            this.IsShown = false;
        }
    }

    /// <summary>
    /// A logger that keeps the messages.
    /// </summary>
    public class ListLogger : IRalsatraLoggerFacade
    {
        public readonly List<RalsatraMessageBase> Messages = new List<RalsatraMessageBase>();

        public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
        {
            this.Messages.Add(messageWrapper);
        }

        public void Log(RalsatraLogCategory category, Exception ex)
        {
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

    /// <summary>
    /// A folder of its own for a test's files, removed afterwards.
    /// </summary>
    public sealed class TempFolder : IDisposable
    {
        public TempFolder()
        {
            this.Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dalsario-process-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Path);
        }

        public string Path { get; private set; }

        public string File(string name)
        {
            return System.IO.Path.Combine(this.Path, name);
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(this.Path, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
