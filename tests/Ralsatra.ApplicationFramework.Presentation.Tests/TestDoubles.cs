namespace Ralsatra.ApplicationFramework.Presentation.Tests
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// A view without WPF: it only holds its view model.
    /// </summary>
    public class PlainView : IView
    {
        public event EventHandler<ViewModelChangedEventArgs> PreviewViewModelChanged;

        public IViewModel ViewModel { get; set; }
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
    /// Containers as the bootstrapper fills them for view models: a logger and the plain view.
    /// </summary>
    public static class TestContainer
    {
        public static IUnityContainer Create()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IRalsatraLoggerFacade>(new ListLogger());
            return container;
        }
    }
}
