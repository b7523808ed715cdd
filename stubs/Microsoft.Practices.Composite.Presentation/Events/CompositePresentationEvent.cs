// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): the typed event with thread options, written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Events
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Events;

    /// <summary>
    /// An event with a typed payload. Subscribers choose the thread they are called on, whether
    /// they are held strongly, and a filter on the payload.
    /// </summary>
    /// <typeparam name="TPayload">The payload.</typeparam>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        /// <summary>
        /// Subscribes on the publishing thread, held weakly.
        /// </summary>
        /// <param name="action">The subscriber.</param>
        /// <returns>The token of the subscription.</returns>
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return this.Subscribe(action, ThreadOption.PublisherThread);
        }

        /// <summary>
        /// Subscribes on a thread, held weakly.
        /// </summary>
        /// <param name="action">The subscriber.</param>
        /// <param name="threadOption">The thread.</param>
        /// <returns>The token of the subscription.</returns>
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            return this.Subscribe(action, threadOption, false);
        }

        /// <summary>
        /// Subscribes on the publishing thread.
        /// </summary>
        /// <param name="action">The subscriber.</param>
        /// <param name="keepSubscriberReferenceAlive"><c>true</c> to hold it strongly.</param>
        /// <returns>The token of the subscription.</returns>
        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            return this.Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        }

        /// <summary>
        /// Subscribes on a thread.
        /// </summary>
        /// <param name="action">The subscriber.</param>
        /// <param name="threadOption">The thread.</param>
        /// <param name="keepSubscriberReferenceAlive"><c>true</c> to hold it strongly.</param>
        /// <returns>The token of the subscription.</returns>
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            return this.Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);
        }

        /// <summary>
        /// Subscribes on a thread, with a filter on the payload.
        /// </summary>
        /// <param name="action">The subscriber.</param>
        /// <param name="threadOption">The thread.</param>
        /// <param name="keepSubscriberReferenceAlive"><c>true</c> to hold the action and filter strongly.</param>
        /// <param name="filter">The filter, or <c>null</c> for every payload.</param>
        /// <returns>The token of the subscription.</returns>
        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            IDelegateReference actionReference = new DelegateReference(action, keepSubscriberReferenceAlive);
            IDelegateReference filterReference = filter != null
                ? new DelegateReference(filter, keepSubscriberReferenceAlive)
                : new DelegateReference(new Predicate<TPayload>(delegate { return true; }), true);

            EventSubscription<TPayload> subscription;
            switch (threadOption)
            {
                case ThreadOption.UIThread:
                    subscription = new DispatcherEventSubscription<TPayload>(actionReference, filterReference, GetUIDispatcher());
                    break;
                case ThreadOption.BackgroundThread:
                    subscription = new BackgroundEventSubscription<TPayload>(actionReference, filterReference);
                    break;
                default:
                    subscription = new EventSubscription<TPayload>(actionReference, filterReference);
                    break;
            }

            return this.InternalSubscribe(subscription);
        }

        /// <summary>
        /// Publishes a payload to the live subscribers.
        /// </summary>
        /// <param name="payload">The payload.</param>
        public virtual void Publish(TPayload payload)
        {
            this.InternalPublish(payload);
        }

        /// <summary>
        /// Removes the first subscription of an action.
        /// </summary>
        /// <param name="subscriber">The action.</param>
        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (this.Subscriptions)
            {
                IEventSubscription subscription = this.Subscriptions
                    .OfType<EventSubscription<TPayload>>()
                    .FirstOrDefault(s => s.Action == subscriber);
                if (subscription != null)
                {
                    this.Subscriptions.Remove(subscription);
                }
            }
        }

        /// <summary>
        /// Tells whether an action is subscribed.
        /// </summary>
        /// <param name="subscriber">The action.</param>
        /// <returns><c>true</c> if it is.</returns>
        public virtual bool Contains(Action<TPayload> subscriber)
        {
            lock (this.Subscriptions)
            {
                return this.Subscriptions.OfType<EventSubscription<TPayload>>().Any(s => s.Action == subscriber);
            }
        }

        /// <summary>
        /// Gets the dispatcher of the WPF application, or <c>null</c> where there is none (no
        /// application, or no PresentationFramework as under Mono); subscribers are then called on
        /// the publishing thread.
        /// </summary>
        /// <returns>The dispatcher, or <c>null</c>.</returns>
        private static Dispatcher GetUIDispatcher()
        {
            try
            {
                return GetApplicationDispatcher();
            }
            catch (FileNotFoundException)
            {
                return null;
            }
            catch (TypeLoadException)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the dispatcher of the current WPF application. Kept in its own method so that
        /// PresentationFramework is loaded only when this runs.
        /// </summary>
        /// <returns>The dispatcher, or <c>null</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dispatcher GetApplicationDispatcher()
        {
            System.Windows.Application application = System.Windows.Application.Current;
            return application == null ? null : application.Dispatcher;
        }
    }
}
