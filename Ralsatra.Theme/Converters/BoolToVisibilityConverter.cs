namespace Ralsatra.Theme.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converts a <see cref="bool"/> to a <see cref="Visibility"/>. The converter parameter is the
    /// visibility for <c>true</c> (<see cref="Visibility.Visible"/> when none is given); <c>false</c>
    /// gives <see cref="Visibility.Visible"/> when that is hidden or collapsed, else <see cref="Visibility.Collapsed"/>.
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converts the value to a visibility.
        /// </summary>
        /// <param name="value">The bool value.</param>
        /// <param name="targetType">The type of the target.</param>
        /// <param name="parameter">The visibility for <c>true</c>, as <see cref="Visibility"/> or its name.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The visibility.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var visibilityForTrue = GetVisibilityForTrue(parameter);
            var visibilityForFalse = visibilityForTrue == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
            return value is bool && (bool)value ? visibilityForTrue : visibilityForFalse;
        }

        /// <summary>
        /// Converts a visibility back to a bool.
        /// </summary>
        /// <param name="value">The visibility.</param>
        /// <param name="targetType">The type of the target.</param>
        /// <param name="parameter">The visibility for <c>true</c>, as <see cref="Visibility"/> or its name.</param>
        /// <param name="culture">The culture.</param>
        /// <returns><c>true</c> if the value is the visibility for <c>true</c>.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility && (Visibility)value == GetVisibilityForTrue(parameter);
        }

        private static Visibility GetVisibilityForTrue(object parameter)
        {
            if (parameter is Visibility)
            {
                return (Visibility)parameter;
            }

            Visibility visibility;
            var text = parameter as string;
            return text != null && Enum.TryParse(text, out visibility) ? visibility : Visibility.Visible;
        }
    }
}
