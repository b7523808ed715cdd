namespace Ralsatra.ApplicationFramework.Internationalization
{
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
            return new EnumTranslation<T>(value, EnumDisplayNameAttribute.GetDisplayMessage(value));
        }
    }
}
