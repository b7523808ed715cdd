// Stand-in for Prism 2 (Microsoft.Practices.Composite): the contract of an event subscription, written from this program's calls.
namespace Microsoft.Practices.Composite.Events
{
    using System;

    /// <summary>
    /// A subscription to an event.
    /// </summary>
    public interface IEventSubscription
    {
        /// <summary>Gets or sets the token of the subscription.</summary>
        SubscriptionToken SubscriptionToken { get; set; }

        /// <summary>
        /// Gets what to run on a publication, or <c>null</c> once the subscriber is gone.
        /// </summary>
        /// <returns>The action taking the published arguments, or <c>null</c>.</returns>
        Action<object[]> GetExecutionStrategy();
    }
}
