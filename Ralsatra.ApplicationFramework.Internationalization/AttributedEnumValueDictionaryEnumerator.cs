namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Lists every value of the enum <typeparamref name="T"/> with the message showing it, in the
    /// order of the enum's declaration.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    public class AttributedEnumValueDictionaryEnumerator<T>
        where T : struct
    {
        /// <summary>
        /// Gets the values with their messages.
        /// </summary>
        public IList<AttributedEnumValueDictionary<T>> Values
        {
            get
            {
                var translator = new EnumTranslator<T>();
                return Enum.GetValues(typeof(T)).Cast<T>()
                    .Select(value => new AttributedEnumValueDictionary<T>(value, translator.Translate(value).Translation))
                    .ToList();
            }
        }
    }
}
