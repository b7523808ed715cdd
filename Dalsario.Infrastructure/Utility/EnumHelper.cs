namespace Dalsario.Infrastructure.Utility
{
    using System;
    using System.Linq;

    /// <summary>
    /// Helpers for enum values.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Gets an attribute of an enum value (e.g. its <c>DisplayAttribute</c>).
        /// </summary>
        /// <typeparam name="T">The type of the attribute.</typeparam>
        /// <param name="value">The enum value.</param>
        /// <returns>The attribute, or <c>null</c> if the value has none.</returns>
        public static T GetAttributeOfType<T>(this Enum value) where T : Attribute
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            var field = value.GetType().GetField(value.ToString());
            return field == null ? null : field.GetCustomAttributes(typeof(T), false).OfType<T>().FirstOrDefault();
        }
    }
}
