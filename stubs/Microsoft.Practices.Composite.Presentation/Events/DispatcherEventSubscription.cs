// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): subscriptions called through a dispatcher or on a background thread, written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Events
{
    using System;
    using System.Threading;
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Events;

    /// <summary>
    /// A subscription whose action is queued to a dispatcher (the UI thread's), even when published
    /// on that thread, as in Prism 2; with no dispatcher it runs at once on the publishing thread.
    /// </summary>
    /// <typeparam name="TPayload">The payload.</typeparam>
    public class DispatcherEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        private readonly Dispatcher dispatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="DispatcherEventSubscription{TPayload}"/> class.
        /// </summary>
        /// <param name="actionReference">Reference to the action.</param>
        /// <param name="filterReference">Reference to the filter.</param>
        /// <param name="dispatcher">The dispatcher, or <c>null</c>.</param>
        public DispatcherEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference, Dispatcher dispatcher)
            : base(actionReference, filterReference)
        {
            this.dispatcher = dispatcher;
        }

        /// <inheritdoc />
        public override void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            if (this.dispatcher == null)
            {
                action(argument);
            }
            else
            {
                this.dispatcher.BeginInvoke(action, argument);
            }
        }
    }

    /// <summary>
    /// A subscription whose action runs on a thread-pool thread.
    /// </summary>
    /// <typeparam name="TPayload">The payload.</typeparam>
    public class BackgroundEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundEventSubscription{TPayload}"/> class.
        /// </summary>
        /// <param name="actionReference">Reference to the action.</param>
        /// <param name="filterReference">Reference to the filter.</param>
        public BackgroundEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference)
            : base(actionReference, filterReference)
        {
        }

        /// <inheritdoc />
        public override void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            ThreadPool.QueueUserWorkItem(state => action(argument));
        }
    }
}
