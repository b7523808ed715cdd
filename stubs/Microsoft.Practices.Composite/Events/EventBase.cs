// Stand-in for Prism 2 (Microsoft.Practices.Composite): base class of events, keeping the subscriptions; written from this program's calls.
namespace Microsoft.Practices.Composite.Events
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Keeps the subscriptions of an event and publishes to the live ones, dropping those whose
    /// weakly held subscriber was collected.
    /// </summary>
    public abstract class EventBase
    {
        private readonly List<IEventSubscription> subscriptions = new List<IEventSubscription>();

        /// <summary>
        /// Gets the subscriptions; lock it while reading or changing it.
        /// </summary>
        protected ICollection<IEventSubscription> Subscriptions
        {
            get { return this.subscriptions; }
        }

        /// <summary>
        /// Adds a subscription and gives it a token.
        /// </summary>
        /// <param name="eventSubscription">The subscription.</param>
        /// <returns>Its token.</returns>
        protected virtual SubscriptionToken InternalSubscribe(IEventSubscription eventSubscription)
        {
            if (eventSubscription == null)
            {
                throw new ArgumentNullException("eventSubscription");
            }

            eventSubscription.SubscriptionToken = new SubscriptionToken();
            lock (this.Subscriptions)
            {
                this.Subscriptions.Add(eventSubscription);
            }

            return eventSubscription.SubscriptionToken;
        }

        /// <summary>
        /// Runs every live subscription with the arguments; the subscriptions are read under the lock
        /// and run outside it.
        /// </summary>
        /// <param name="arguments">The published arguments.</param>
        protected virtual void InternalPublish(params object[] arguments)
        {
            foreach (Action<object[]> executionStrategy in this.PruneAndReturnStrategies())
            {
                executionStrategy(arguments);
            }
        }

        /// <summary>
        /// Removes the subscription with a token.
        /// </summary>
        /// <param name="token">The token.</param>
        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (this.Subscriptions)
            {
                IEventSubscription subscription = this.Subscriptions.FirstOrDefault(s => Equals(s.SubscriptionToken, token));
                if (subscription != null)
                {
                    this.Subscriptions.Remove(subscription);
                }
            }
        }

        /// <summary>
        /// Tells whether a subscription with a token exists.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns><c>true</c> if it exists.</returns>
        public virtual bool Contains(SubscriptionToken token)
        {
            lock (this.Subscriptions)
            {
                return this.Subscriptions.Any(s => Equals(s.SubscriptionToken, token));
            }
        }

        private List<Action<object[]>> PruneAndReturnStrategies()
        {
            var strategies = new List<Action<object[]>>();
            lock (this.Subscriptions)
            {
                foreach (IEventSubscription subscription in this.subscriptions.ToList())
                {
                    Action<object[]> strategy = subscription.GetExecutionStrategy();
                    if (strategy == null)
                    {
                        this.subscriptions.Remove(subscription);
                    }
                    else
                    {
                        strategies.Add(strategy);
                    }
                }
            }

            return strategies;
        }
    }
}
