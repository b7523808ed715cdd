namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A message whose text is the resource string of its <see cref="MessageKey"/>, formatted with
    /// its arguments.
    /// </summary>
    public class RalsatraMessage : RalsatraMessageBase
    {
        private readonly MessageKey key;

        private readonly object[] parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraMessage"/> class.
        /// </summary>
        /// <param name="key">The key of the message text.</param>
        /// <param name="parameters">The arguments filled into the text's placeholders.</param>
        public RalsatraMessage(MessageKey key, params object[] parameters)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            this.key = key;
            this.parameters = parameters ?? new object[0];
        }

        /// <inheritdoc />
        public override MessageKey MessageId
        {
            get { return this.key; }
        }

        /// <summary>
        /// Wraps a text that needs no translation (a name, a value) into a message.
        /// </summary>
        /// <param name="value">The text.</param>
        /// <returns>A message that always renders as <paramref name="value"/>.</returns>
        public static RalsatraMessageBase CreateMessageWrapperForFixedValue(string value)
        {
            return new FixedValueRalsatraMessage(value);
        }

        /// <inheritdoc />
        public override string ToString(IFormatProvider formatProvider)
        {
            var culture = formatProvider as CultureInfo ?? CultureInfo.CurrentUICulture;
            return StringFormatter.Format(formatProvider ?? culture, this.key.GetText(culture), this.parameters);
        }
    }
}
