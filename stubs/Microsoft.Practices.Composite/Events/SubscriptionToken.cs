// Stand-in for Prism 2 (Microsoft.Practices.Composite): the token of an event subscription, written from this program's calls.
namespace Microsoft.Practices.Composite.Events
{
    using System;

    /// <summary>
    /// Identifies a subscription, to unsubscribe it later.
    /// </summary>
    public class SubscriptionToken : IEquatable<SubscriptionToken>
    {
        private readonly Guid token = Guid.NewGuid();

        /// <inheritdoc />
        public bool Equals(SubscriptionToken other)
        {
            return other != null && this.token == other.token;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || this.Equals(obj as SubscriptionToken);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.token.GetHashCode();
        }
    }
}
