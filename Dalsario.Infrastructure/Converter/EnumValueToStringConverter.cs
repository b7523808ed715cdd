namespace Dalsario.Infrastructure.Converter
{
    using System;
    using System.Globalization;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Converts an enum value to its display text (the text its <c>EnumDisplayName</c> attribute
    /// names, else its name), for code outside the views: unlike the framework's
    /// <c>AttributedEnumValueToStringConverter</c> it is no WPF value converter, so services
    /// (the report engine) can hold it without loading WPF.
    /// </summary>
    public class EnumValueToStringConverter
    {
        /// <summary>
        /// Converts an enum value to its display text.
        /// </summary>
        /// <param name="value">The value; a value that is no enum gives its text.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">The culture of the text; <c>null</c> for the current UI culture.</param>
        /// <returns>The display text; <c>null</c> for <c>null</c>.</returns>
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
    }
}
