namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A text shown to the user or written to a log, resolved only when it is turned into a
    /// string, so that the same message can be rendered in several cultures.
    /// </summary>
    public abstract class RalsatraMessageBase
    {
        /// <summary>
        /// Gets the key of the message, or <c>null</c> for a message that has no key.
        /// </summary>
        public abstract MessageKey MessageId { get; }

        /// <summary>
        /// Renders the message in the given culture: the text is read in that culture when the
        /// provider is a <see cref="CultureInfo"/> (else in the current UI culture) and its
        /// arguments are formatted with the provider.
        /// </summary>
        /// <param name="formatProvider">The culture or format provider to render with.</param>
        /// <returns>The message text.</returns>
        public abstract string ToString(IFormatProvider formatProvider);

        /// <summary>
        /// Renders the message in the current UI culture.
        /// </summary>
        /// <returns>The message text.</returns>
        public override string ToString()
        {
            return this.ToString(CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Renders the message for the user, in the current UI culture.
        /// </summary>
        /// <returns>The message text.</returns>
        public virtual string ToStringUI()
        {
            return this.ToString(CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Renders the message for the user, in the current UI culture, followed by its id in
        /// brackets when it has a key.
        /// </summary>
        /// <returns>The message text with its id.</returns>
        public virtual string ToStringUIWithId()
        {
            var key = this.MessageId;
            return key == null
                ? this.ToStringUI()
                : this.ToStringUI() + " (" + key.Id.ToString(CultureInfo.CurrentUICulture) + ")";
        }
    }
}
