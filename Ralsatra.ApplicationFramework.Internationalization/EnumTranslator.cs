namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Linq;

    /// <summary>
    /// Translates the values of the enum <typeparamref name="T"/> into messages: a value marked
    /// with <see cref="EnumDisplayNameAttribute"/> shows its resource text, any other value its
    /// name.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    public class EnumTranslator<T>
        where T : struct
    {
        /// <summary>
        /// Translates one value.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>The translation of the value.</returns>
        public EnumTranslation<T> Translate(T value)
        {
            return new EnumTranslation<T>(value, TranslateValue(value));
        }

        /// <summary>
        /// Builds the message showing an enum value.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>The message of its display name.</returns>
        internal static RalsatraMessageBase TranslateValue(object value)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name);
            var attribute = field == null
                ? null
                : field.GetCustomAttributes(typeof(EnumDisplayNameAttribute), false).Cast<EnumDisplayNameAttribute>().FirstOrDefault();

            return attribute == null
                ? (RalsatraMessageBase)new FixedValueRalsatraMessage(name)
                : new RalsatraMessage(attribute.MessageKey);
        }
    }
}
