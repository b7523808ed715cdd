namespace Ralsatra.ApplicationFramework.Internationalization
{
    /// <summary>
    /// One entry of <see cref="AttributedEnumValueDictionaryEnumerator{T}"/>: an enum value
    /// (<see cref="Translation"/>) with the message showing it (<see cref="EnumTranslator"/>).
    /// Shows as its message in the current UI culture, so it can be a list item.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    public class AttributedEnumValueDictionary<T>
        where T : struct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AttributedEnumValueDictionary{T}"/> class.
        /// </summary>
        /// <param name="translation">The enum value.</param>
        /// <param name="enumTranslator">The message showing the value.</param>
        public AttributedEnumValueDictionary(T translation, RalsatraMessageBase enumTranslator)
        {
            this.Translation = translation;
            this.EnumTranslator = enumTranslator;
        }

        /// <summary>
        /// Gets the enum value.
        /// </summary>
        public T Translation { get; private set; }

        /// <summary>
        /// Gets the message showing the value.
        /// </summary>
        public RalsatraMessageBase EnumTranslator { get; private set; }

        /// <inheritdoc />
        public override string ToString()
        {
            return this.EnumTranslator.ToStringUI();
        }
    }
}
