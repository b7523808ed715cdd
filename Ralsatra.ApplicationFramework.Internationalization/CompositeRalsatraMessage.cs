namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A message made of several messages, rendered one per line in their order.
    /// </summary>
    public class CompositeRalsatraMessage : RalsatraMessageBase
    {
        private readonly List<RalsatraMessageBase> messages;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeRalsatraMessage"/> class.
        /// </summary>
        /// <param name="messages">The messages, in the order they are shown.</param>
        public CompositeRalsatraMessage(IEnumerable<RalsatraMessageBase> messages)
        {
            if (messages == null)
            {
                throw new ArgumentNullException("messages");
            }

            this.messages = messages.Where(message => message != null).ToList();
        }

        /// <summary>
        /// Gets the key of the first part that has one, or <c>null</c>.
        /// </summary>
        public override MessageKey MessageId
        {
            get { return this.messages.Select(message => message.MessageId).FirstOrDefault(key => key != null); }
        }

        /// <inheritdoc />
        public override string ToString(IFormatProvider formatProvider)
        {
            return string.Join(Environment.NewLine, this.messages.Select(message => message.ToString(formatProvider)));
        }

        /// <summary>
        /// Renders every part with its own id, one per line.
        /// </summary>
        /// <returns>The message text with the ids of its parts.</returns>
        public override string ToStringUIWithId()
        {
            return string.Join(Environment.NewLine, this.messages.Select(message => message.ToStringUIWithId()));
        }
    }
}
