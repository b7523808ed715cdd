namespace Ralsatra.ApplicationFramework.Presentation.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Converts an enum value to the text named by its <see cref="EnumDisplayNameAttribute"/> (its
    /// name when it has none), and such a text back to the enum value.
    /// </summary>
    public class AttributedEnumValueToStringConverter : IValueConverter
    {
        /// <summary>
        /// Converts an enum value to its display text.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">The culture of the text; <c>null</c> means the current UI culture.</param>
        /// <returns>The display text, or <c>null</c> for <c>null</c>.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            if (!(value is Enum))
            {
                return value.ToString();
            }

            return EnumDisplayNameAttribute.GetDisplayMessage(value).ToString(culture ?? CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Converts a display text back to the enum value of <paramref name="targetType"/>.
        /// </summary>
        /// <param name="value">The display text.</param>
        /// <param name="targetType">The enum type.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">The culture of the text.</param>
        /// <returns>The enum value, or <see cref="Binding.DoNothing"/> if no value has the text.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Type enumType = targetType == null ? null : (Nullable.GetUnderlyingType(targetType) ?? targetType);
            if (value == null || enumType == null || !enumType.IsEnum)
            {
                return Binding.DoNothing;
            }

            foreach (var enumValue in Enum.GetValues(enumType))
            {
                if (string.Equals((string)this.Convert(enumValue, typeof(string), null, culture), value.ToString(), StringComparison.Ordinal))
                {
                    return enumValue;
                }
            }

            return Binding.DoNothing;
        }
    }
}
