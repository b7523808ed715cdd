namespace Ralsatra.Theme.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Converts an enum value to a <see cref="bool"/> (a radio button's IsChecked) and back: the converter
    /// parameter names the enum member for <c>true</c>.
    /// </summary>
    public class EnumToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Converts the enum value to a bool.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <param name="targetType">The type of the target.</param>
        /// <param name="parameter">The name of the enum member for <c>true</c>.</param>
        /// <param name="culture">The culture.</param>
        /// <returns><c>true</c> if the value is the member the parameter names.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString().Equals(parameter);
        }

        /// <summary>
        /// Converts a bool back to the enum value.
        /// </summary>
        /// <param name="value">The bool value.</param>
        /// <param name="targetType">The enum type.</param>
        /// <param name="parameter">The name of the enum member for <c>true</c>.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The member the parameter names for <c>true</c>; else <see cref="Binding.DoNothing"/>, as the
        /// radio button checked instead sets the value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? Enum.Parse(targetType, (string)parameter) : Binding.DoNothing;
        }
    }
}
