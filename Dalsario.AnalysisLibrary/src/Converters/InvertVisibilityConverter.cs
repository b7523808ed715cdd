namespace Dalsario.AnalysisLibrary.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converts a visiblity value to a visiblity value but in the opposite.
    /// </summary>
    public class InvertVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converts this instance.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>
        /// New converted value.
        /// </returns>
        /// <exception cref="System.InvalidOperationException">When target type is not found.</exception>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a Visibility target is supported, so binding to any other property type throws.
            if (targetType == typeof(Visibility))
            {
                // The cast throws if the bound value is null or is not a Visibility.
                Visibility visibility = (Visibility)value;

                // The inversion is not symmetric. Both Hidden and Collapsed become Visible, and
                // Visible becomes Collapsed, so the hidden element also gives up its layout
                // space.
                return visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>
        /// Not applicable.
        /// </returns>
        /// <exception cref="System.NotImplementedException">When called.
        /// </exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding is one-way only, so any attempt to write back throws.
            throw new NotImplementedException();
        }
    }
}
