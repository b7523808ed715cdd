namespace Ralsatra.ApplicationFramework.Internationalization
{
    /// <summary>
    /// The translation of one enum value, as made by <see cref="EnumTranslator{T}"/>.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    public class EnumTranslation<T>
        where T : struct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnumTranslation{T}"/> class.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <param name="translation">The message showing the value.</param>
        public EnumTranslation(T value, RalsatraMessageBase translation)
        {
            this.Value = value;
            this.Translation = translation;
        }

        /// <summary>
        /// Gets the enum value.
        /// </summary>
        public T Value { get; private set; }

        /// <summary>
        /// Gets the message showing the value.
        /// </summary>
        public RalsatraMessageBase Translation { get; private set; }
    }
}
