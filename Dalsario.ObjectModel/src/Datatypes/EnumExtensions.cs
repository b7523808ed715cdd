namespace Dalsario.ObjectModel.Datatypes
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Reads the attributes put on enumeration values.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Gets the attribute of type <typeparamref name="TAttribute"/> on the given enumeration
        /// value, e.g. <see cref="NotSupportedAttribute"/> on an emitter.
        /// </summary>
        /// <typeparam name="TAttribute">The type of the attribute.</typeparam>
        /// <param name="value">The enumeration value.</param>
        /// <returns>The attribute, or <c>null</c> when the value has none (or is not a named value).</returns>
        public static TAttribute GetAttribute<TAttribute>(this Enum value)
            where TAttribute : Attribute
        {
            if (value == null)
            {
                return null;
            }

            FieldInfo field = value.GetType().GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
            return field == null ? null : (TAttribute)Attribute.GetCustomAttribute(field, typeof(TAttribute), false);
        }
    }
}
