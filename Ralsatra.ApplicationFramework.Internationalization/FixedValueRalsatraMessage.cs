namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;

    /// <summary>
    /// A message holding a text that is shown as it is in every culture.
    /// </summary>
    public class FixedValueRalsatraMessage : RalsatraMessageBase
    {
        private readonly string value;

        /// <summary>
        /// Initializes a new instance of the <see cref="FixedValueRalsatraMessage"/> class.
        /// </summary>
        /// <param name="value">The text of the message.</param>
        public FixedValueRalsatraMessage(string value)
        {
            this.value = value ?? string.Empty;
        }

        /// <summary>
        /// Gets <c>null</c>: a fixed text has no key.
        /// </summary>
        public override MessageKey MessageId
        {
            get { return null; }
        }

        /// <inheritdoc />
        public override string ToString(IFormatProvider formatProvider)
        {
            return this.value;
        }
    }
}
