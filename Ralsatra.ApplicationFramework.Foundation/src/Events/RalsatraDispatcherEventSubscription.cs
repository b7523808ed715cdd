using System;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

namespace Ralsatra.ApplicationFramework.Foundation.Events
{
    /// <summary>
    /// Inherting eventsubscription.
    /// </summary>
    /// <typeparam name="TPayload">The type of the selectecd item</typeparam>
    internal class RalsatraDispatcherEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        /// <summary>
        /// The dispatcher to use for dispatching the notification.
        /// </summary>
        private readonly IDispatcher dispatcher;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraDispatcherEventSubscription{TPayload}" /> class.
        /// </summary>
        /// <param name="actionReference">Reference to the action delegate.</param>
        /// <param name="filterReference">Reference to the filter delegate.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        public RalsatraDispatcherEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference, IDispatcher dispatcher)
            : base(actionReference, filterReference)
        {
            this.dispatcher = dispatcher;
        }

        /// <summary>
        /// Invokes the action matched by the <see cref="EventSubscription{TPayload}" /> using the dispatcher.
        /// </summary>
        /// <param name="action">Action to invoke.</param>
        /// <param name="argument">Parameter to pass to the action.</param>
        public override void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            // A handler runs synchronously when there is no dispatcher or when the call is already
            // on the dispatcher thread; otherwise it is queued asynchronously, so the publisher
            // does not wait for it and its exceptions do not reach the publisher.
            if (this.dispatcher == null || this.dispatcher.Thread == System.Threading.Thread.CurrentThread)
            {
                action(argument);
            }
            else
            {
                this.dispatcher.BeginInvoke(action, argument);
            }
        }
    }
}
