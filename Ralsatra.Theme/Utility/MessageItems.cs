namespace Ralsatra.Theme.Utility
{
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// How urgent a message item is; lists show the urgent ones first.
    /// </summary>
    public enum MessagePriority
    {
        /// <summary>Shown first.</summary>
        VeryImportant,

        /// <summary>Shown after the very important ones.</summary>
        Important,

        /// <summary>The usual priority.</summary>
        Normal,

        /// <summary>Shown last.</summary>
        Low
    }

    /// <summary>
    /// A message shown in a message list of a view (errors, warnings, validation errors).
    /// </summary>
    public abstract class MessageItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageItem"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="priority">The priority.</param>
        protected MessageItem(RalsatraMessageBase message, MessagePriority priority)
        {
            this.RalsatraMessage = message;
            this.Priority = priority;
        }

        /// <summary>Gets the message.</summary>
        public RalsatraMessageBase RalsatraMessage { get; private set; }

        /// <summary>Gets or sets the priority.</summary>
        public MessagePriority Priority { get; set; }

        /// <summary>Gets the text of the message with its number, as shown.</summary>
        public string Text
        {
            get { return this.RalsatraMessage == null ? string.Empty : this.RalsatraMessage.ToStringUIWithId(); }
        }

        /// <summary>Returns the text of the message.</summary>
        /// <returns>The text.</returns>
        public override string ToString()
        {
            return this.Text;
        }

        /// <summary>Items of the same kind that show the same text are equal, as the lists that add and remove them by a new item expect.</summary>
        /// <param name="obj">The other item.</param>
        /// <returns>True if both show the same message the same way.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as MessageItem;
            return other != null && other.GetType() == this.GetType() && other.Text == this.Text;
        }

        /// <summary>Returns the hash code of the text.</summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return this.Text.GetHashCode();
        }
    }

    /// <summary>
    /// A value entered by the user is not valid.
    /// </summary>
    public class ValidationErrorMessageItem : MessageItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationErrorMessageItem"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ValidationErrorMessageItem(RalsatraMessageBase message)
            : base(message, MessagePriority.Important)
        {
        }
    }

    /// <summary>
    /// An error.
    /// </summary>
    public class ErrorMessageItem : MessageItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorMessageItem"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ErrorMessageItem(RalsatraMessageBase message)
            : base(message, MessagePriority.VeryImportant)
        {
        }
    }

    /// <summary>
    /// A warning.
    /// </summary>
    public class WarningMessageItem : MessageItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WarningMessageItem"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public WarningMessageItem(RalsatraMessageBase message)
            : base(message, MessagePriority.Normal)
        {
        }
    }
}
