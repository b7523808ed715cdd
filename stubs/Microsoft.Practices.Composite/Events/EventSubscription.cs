// Stand-in for Prism 2 (Microsoft.Practices.Composite): a subscription that calls its action on the publishing thread, written from this program's calls.
namespace Microsoft.Practices.Composite.Events
{
    using System;

    /// <summary>
    /// A subscription holding an action and a filter; it calls the action on the publishing thread.
    /// Subclasses change where the action runs by overriding <see cref="InvokeAction"/>.
    /// </summary>
    /// <typeparam name="TPayload">The payload of the event.</typeparam>
    public class EventSubscription<TPayload> : IEventSubscription
    {
        private readonly IDelegateReference actionReference;

        private readonly IDelegateReference filterReference;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventSubscription{TPayload}"/> class.
        /// </summary>
        /// <param name="actionReference">Reference to an <see cref="Action{TPayload}"/>.</param>
        /// <param name="filterReference">Reference to a <see cref="Predicate{TPayload}"/>.</param>
        public EventSubscription(IDelegateReference actionReference, IDelegateReference filterReference)
        {
            if (actionReference == null)
            {
                throw new ArgumentNullException("actionReference");
            }

            if (!(actionReference.Target is Action<TPayload>))
            {
                throw new ArgumentException("The action reference must refer to an Action<" + typeof(TPayload).Name + ">.", "actionReference");
            }

            if (filterReference == null)
            {
                throw new ArgumentNullException("filterReference");
            }

            if (!(filterReference.Target is Predicate<TPayload>))
            {
                throw new ArgumentException("The filter reference must refer to a Predicate<" + typeof(TPayload).Name + ">.", "filterReference");
            }

            this.actionReference = actionReference;
            this.filterReference = filterReference;
        }

        /// <summary>Gets the action, or <c>null</c> once its target was collected.</summary>
        public Action<TPayload> Action
        {
            get { return (Action<TPayload>)this.actionReference.Target; }
        }

        /// <summary>Gets the filter, or <c>null</c> once its target was collected.</summary>
        public Predicate<TPayload> Filter
        {
            get { return (Predicate<TPayload>)this.filterReference.Target; }
        }

        /// <inheritdoc />
        public SubscriptionToken SubscriptionToken { get; set; }

        /// <inheritdoc />
        public virtual Action<object[]> GetExecutionStrategy()
        {
            Action<TPayload> action = this.Action;
            Predicate<TPayload> filter = this.Filter;
            if (action == null || filter == null)
            {
                return null;
            }

            return arguments =>
            {
                TPayload argument = default(TPayload);
                if (arguments != null && arguments.Length > 0 && arguments[0] != null)
                {
                    argument = (TPayload)arguments[0];
                }

                if (filter(argument))
                {
                    this.InvokeAction(action, argument);
                }
            };
        }

        /// <summary>
        /// Calls the action; here synchronously on the publishing thread.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="argument">The payload.</param>
        public virtual void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            action(argument);
        }
    }
}
