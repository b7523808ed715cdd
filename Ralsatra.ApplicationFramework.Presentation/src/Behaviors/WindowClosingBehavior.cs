/*
 * Cancels each close of the attached window, logs the interception, and hands shutdown to the
 * application manager instead. Attaching subscribes the handler to Closing and detaching removes
 * it, so interception lasts only while the behavior is attached.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using static Ralsatra.ApplicationFramework.Presentation.Resources.TechnicalMessages;
using Microsoft.Practices.ServiceLocation;

#endregion Using Directives

namespace Ralsatra.ApplicationFramework.Presentation.Behaviors
{
    /// <summary>
    /// This behavior intercepts a user initiated window close and closes the application through the application manager
    /// </summary>
    public class WindowClosingBehavior : Behavior<Window>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Closing += AssociatedWindow_Closing;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.Closing -= AssociatedWindow_Closing;
        }

        private void AssociatedWindow_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the window open, so the application manager decides how the
            // shutdown proceeds.
            e.Cancel = true;
            ServiceLocator.Current.GetInstance<IRalsatraLoggerFacade>().Log(RalsatraLogLevel.Information,
                RalsatraLogCategory.User,
                new RalsatraMessage(MessageKeys.WindowClosingBehavior_InterceptedClosingApplicationLogMessage));

            // Queued through the dispatcher rather than called inline, so CloseApplication runs
            // only after this Closing handler has returned.
            Dispatcher.BeginInvoke(new Action(() => ((IApplicationManager) ServiceLocator.Current.GetInstance(typeof (IApplicationManager))).CloseApplication()));
        }
    }
}
