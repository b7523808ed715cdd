// Stand-in for Prism 2 (Microsoft.Practices.Composite): the event aggregator, written from this program's calls.
namespace Microsoft.Practices.Composite.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Hands out one instance of each event type.
    /// </summary>
    public interface IEventAggregator
    {
        /// <summary>
        /// Gets the single instance of an event type, creating it on first use.
        /// </summary>
        /// <typeparam name="TEventType">The event type.</typeparam>
        /// <returns>The event.</returns>
        TEventType GetEvent<TEventType>()
            where TEventType : EventBase;
    }

    /// <summary>
    /// Hands out one instance of each event type, created with its default constructor.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        /// <inheritdoc />
        public TEventType GetEvent<TEventType>()
            where TEventType : EventBase
        {
            lock (this.events)
            {
                EventBase existing;
                if (!this.events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = Activator.CreateInstance<TEventType>();
                    this.events[typeof(TEventType)] = existing;
                }

                return (TEventType)existing;
            }
        }
    }
}
