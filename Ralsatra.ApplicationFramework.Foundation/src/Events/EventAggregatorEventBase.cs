using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.ServiceLocation;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using static Ralsatra.ApplicationFramework.Foundation.Resources.LogMessages;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Events
{
    /// <summary>
    /// This class is the base class of all the event handled by RALSATRA Application Framework
    /// </summary>
    /// <typeparam name="TPayload">The type of the selectecd item</typeparam>
    [SuppressMessage("Microsoft.Usage", "CA2302", Justification = "Using typeof(EventAggregatorEventBase<TPayload>))")]  
    public class EventAggregatorEventBase<TPayload> : CompositePresentationEvent<TPayload>
    {
        /// <summary>
        /// The dispatcher to use when publishing the events.
        /// </summary>
        private IDispatcher dispatcher;

        /// <summary>
        /// Gets the dispatcher to use when publishing events.
        /// </summary>
        /// <value>The dispatcher.</value>
#pragma warning disable 612,618
        private IDispatcher Dispatcher
        {
            get
            {
                // The dispatcher is resolved lazily on first use and cached, so an event created
                // before the service locator is set up still picks it up later; until then this
                // returns null.
                if (this.dispatcher == null && ServiceLocator.Current != null)
                {
                    this.dispatcher = ServiceLocator.Current.GetInstance<IDispatcher>();
                }

                return this.dispatcher;
            }
        }
#pragma warning restore 612,618

        /// <summary>
        /// RALSATRA Application Framework Logger Facade.
        /// </summary>
        private IRalsatraLoggerFacade InstanceLoggerFacade;

        /// <summary>
        /// Gets Framework logger instance.
        /// </summary>
        /// <value>The logger facade.</value>
#pragma warning disable 612,618
        private IRalsatraLoggerFacade LoggerFacade
        {
            get
            {
                // Resolved lazily and cached like the dispatcher; while no logger can be resolved,
                // every logging step below is skipped.
                if (this.InstanceLoggerFacade == null && ServiceLocator.Current != null)
                {
                    this.InstanceLoggerFacade = ServiceLocator.Current.GetInstance<IRalsatraLoggerFacade>();
                }

                return this.InstanceLoggerFacade;
            }
        }
#pragma warning restore 612,618

        /// <summary>
        /// Adds the specified handler and filters to receive events.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="threadOption">The thread option.</param>
        /// <param name="keepSubscriberReferenceAlive">If <c>true</c>, keeps a strong reference to the subscriber.</param>
        /// <param name="filter">The filter.</param>
        /// <returns>The <see cref="SubscriptionToken"/> of the subscription.</returns>
        public override SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            IDelegateReference actionReference = new DelegateReference(action, keepSubscriberReferenceAlive);
            IDelegateReference filterReference;
            if (filter != null)
            {
                filterReference = new DelegateReference(filter, keepSubscriberReferenceAlive);
            }
            else
            {
                // With no filter, an always-true predicate is used and held strongly, so it is
                // never collected even when the action is held weakly.
                filterReference = new DelegateReference(new Predicate<TPayload>(delegate { return true; }), true);
            }

            if (this.LoggerFacade != null && LogLevelForSubscription != RalsatraLogLevel.None)
            {
                // The subscriber is named by the type of the action's target; a static method as
                // handler has a null target and is named by its declaring type.
                RalsatraMessage message = new RalsatraMessage(MessageKeys.EventAggregatorEventBase_Subscribe_LogMsg, new[] { GetSubscriberName(action), this.GetType().Name });
                this.LoggerFacade.Log(LogLevelForSubscription, RalsatraLogCategory.Service, message);
            }

            // A repeated subscription is only logged; the handler is still added again, so it will
            // be invoked once per subscription.
            if (this.LoggerFacade != null && Contains(action))
            {
                RalsatraMessage message = new RalsatraMessage(MessageKeys.EventAggregatorEventBase_DuplicateSubscribe_LogMsg, new[] { GetSubscriberName(action), this.GetType().Name });
                this.LoggerFacade.Log(LogLevelForSubscription, RalsatraLogCategory.Service, message);
            }

            // The dispatcher is captured now, so a subscription made before one can be resolved
            // keeps a null dispatcher and always runs on the publishing thread.
            var subscription = new RalsatraDispatcherEventSubscription<TPayload>(actionReference, filterReference, this.Dispatcher);
            return this.InternalSubscribe(subscription);
        }

        /// <summary>
        /// Unsubscribe a handler.
        /// </summary>
        /// <param name="subscriber">The handler to unsubcribe.</param>
        public override void Unsubscribe(Action<TPayload> subscriber)
        {
            if (this.LoggerFacade != null && LogLevelForSubscription != RalsatraLogLevel.None)
            {
                RalsatraMessage message = new RalsatraMessage(MessageKeys.EventAggregatorEventBase_Unsubscribe_LogMsg, new[] { GetSubscriberName(subscriber), this.GetType().Name });
                this.LoggerFacade.Log(LogLevelForSubscription, RalsatraLogCategory.Service, message);
            }

            base.Unsubscribe(subscriber);
        }

        /// <summary>
        /// Unsubscribes the subscriber matching the received <see cref="SubscriptionToken"/>.
        /// </summary>
        /// <param name="token">The <see cref="SubscriptionToken"/> returned by <see cref="CompositePresentationEvent{TPayload}.Subscribe(Action{TPayload})"/></param>
        public override void Unsubscribe(SubscriptionToken token)
        {
            // The subscriber's name is looked up only when unsubscribe logging is enabled; an
            // unknown token is logged with an empty subscriber name.
            if (this.LogLevelForSubscription != RalsatraLogLevel.None)
            {
                string subscriber = string.Empty;
                // The subscriptions list is locked while it is searched so that concurrent
                // subscribe and unsubscribe calls cannot change it mid-scan.
                lock (this.Subscriptions)
                {
                    IEventSubscription eventSubscription = this.Subscriptions.FirstOrDefault(evt => evt.SubscriptionToken == token);
                    if (eventSubscription != null)
                    {
                        // The cast assumes every subscription in this event derives from
                        // EventSubscription, which holds for those created by Subscribe above.
                        subscriber = GetSubscriberName(((EventSubscription<TPayload>)eventSubscription).Action);
                    }
                }

                if (this.LoggerFacade != null)
                {
                    RalsatraMessage message = new RalsatraMessage(MessageKeys.EventAggregatorEventBase_Unsubscribe_LogMsg, new[] { subscriber, this.GetType().Name });
                    this.LoggerFacade.Log(this.LogLevelForSubscription, RalsatraLogCategory.Service, message);
                }
            }

            base.Unsubscribe(token);
        }

        /// <summary>
        /// Notifies the subscribers.
        /// </summary>
        /// <param name="payload">Payload to notify subscribers with.</param>
        public override void Publish(TPayload payload)
        {
            if (LogLevelForPublication != RalsatraLogLevel.None)
            {
                // The log entry is written directly on the dispatcher thread, or when no
                // dispatcher exists; from any other thread it is queued, so it may be written
                // after the handlers have run.
                if (this.Dispatcher == null || this.Dispatcher.Thread == Thread.CurrentThread)
                {
                    this.LogPublish();
                }
                else
                {
                    this.Dispatcher.BeginInvoke(new Action(this.LogPublish), new object[0]);
                }
            }

            // Publishing happens after the log step is done or queued, so each handler is
            // dispatched by its own subscription.
            base.Publish(payload);
        }

        /// <summary>
        /// Gets the name of the subscriber of a handler.
        /// </summary>
        /// <param name="handler">The handler, which may be null.</param>
        /// <returns>The subscriber name, or an empty string.</returns>
        private static string GetSubscriberName(Delegate handler)
        {
            if (handler == null)
            {
                return string.Empty;
            }

            if (handler.Target != null)
            {
                return handler.Target.GetType().FullName;
            }

            return handler.Method.DeclaringType != null ? handler.Method.DeclaringType.FullName : string.Empty;
        }

        /// <summary>
        /// Log that the event has been published.
        /// </summary>
        private void LogPublish()
        {
            if (this.LoggerFacade != null)
            {
                RalsatraMessage message = new RalsatraMessage(MessageKeys.EventAggregatorEventBase_Publish_LogMsg, new[] { this.GetType().Name });
                this.LoggerFacade.Log(LogLevelForPublication, RalsatraLogCategory.Service, message);
            }
        }

        /// <summary>
        /// Gets the log level for events that are subscribed.
        /// </summary>
        /// <value>The log level for subscription.</value>
        protected virtual RalsatraLogLevel LogLevelForSubscription
        {
            // Subclasses override this to change the level; returning None turns off subscription
            // and unsubscription logging.
            get
            {
                return RalsatraLogLevel.Verbose;
            }
        }
            
        /// <summary>
        /// Gets the log level for events that are published.
        /// </summary>
        /// <value>The log level for publication.</value>
        protected virtual RalsatraLogLevel LogLevelForPublication
        {
            // Returning None in a subclass skips publish logging entirely, including the
            // dispatcher check.
            get
            {
                return RalsatraLogLevel.Verbose;
            }
        }
    }
}
