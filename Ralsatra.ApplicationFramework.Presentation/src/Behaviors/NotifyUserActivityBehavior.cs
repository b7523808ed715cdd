#region Using Directives

using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Microsoft.Practices.ServiceLocation;

#endregion Using Directives

namespace Ralsatra.ApplicationFramework.Presentation.Behaviors
{
    /// <summary>
    /// This behavior attached to a window monitors mouse and keyboard events and reports them to
    /// the SessionController so that user can remain logged in as long as they are active.
    /// </summary>
    public class NotifyUserActivityBehavior : Behavior<Window>
    {
        /// <summary>
        /// Resolved lazily on first activity rather than at attach time, so the controller need not
        /// be registered when the window is built. After the first lookup the cached instance is
        /// reused for every event.
        /// </summary>
        private ISessionController SessionController => _sessionController ?? (_sessionController = ServiceLocator.Current.GetInstance<ISessionController>());

        private ISessionController _sessionController; 

        protected override void OnAttached()
        {
            // We are using a preview event for all of these since the windowing infrastructure sometimes eats the event or 
            // at least now all placed do. There may be some places where the preview doesn't fire.  

            base.OnAttached();
            // Mouse move fires constantly, so NotifyUserActivity must stay cheap; it runs on the
            // UI thread for every event.
            AssociatedObject.PreviewKeyDown += Window_PreviewKeyDown;
            AssociatedObject.PreviewMouseDown += Window_PreviewMouseDown;
            AssociatedObject.PreviewMouseMove += Window_PreviewMouseMove;
            AssociatedObject.PreviewMouseWheel += Window_PreviewMouseWheel;
        }

        protected override void OnDetaching()
        {
            // Each handler removed here must match one added in OnAttached, or the window keeps
            // the behavior and controller alive after detaching.
            base.OnDetaching(); AssociatedObject.PreviewKeyDown -= Window_PreviewKeyDown;
            AssociatedObject.PreviewMouseDown -= Window_PreviewMouseDown;
            AssociatedObject.PreviewMouseMove -= Window_PreviewMouseMove;
            AssociatedObject.PreviewMouseWheel -= Window_PreviewMouseWheel;
        }

        /// <summary>
        /// If the user interacts with the window, report it back to the session controller.
        /// </summary>
        private void OnUserActivityDetected()
        {
            // Called for key down, mouse down, mouse move and wheel alike; the controller is not
            // told which kind of input occurred.
            SessionController.NotifyUserActivity();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            OnUserActivityDetected();
        }

        private void Window_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            OnUserActivityDetected();
        }

        private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            OnUserActivityDetected();
        }

        private void Window_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            OnUserActivityDetected();
        }
    }
}
