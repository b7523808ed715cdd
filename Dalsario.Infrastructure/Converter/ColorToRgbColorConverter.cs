namespace Dalsario.Infrastructure.Converter
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;
    using Dalsario.ObjectModel.DataTypes;

    /// <summary>
    /// Converts between the colors of the object model (<see cref="RgbColor"/>) and the colors of
    /// WPF (<see cref="Color"/>): Convert gives the WPF color of an <see cref="RgbColor"/>,
    /// ConvertBack the <see cref="RgbColor"/> of a WPF color.
    /// </summary>
    public class ColorToRgbColorConverter : IValueConverter
    {
        /// <summary>
        /// Converts an <see cref="RgbColor"/> to a WPF color.
        /// </summary>
        /// <param name="value">The <see cref="RgbColor"/>.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>The WPF color, or <see cref="Colors.Transparent"/> for anything else.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var rgbColor = value as RgbColor;
            if (rgbColor == null)
            {
                return Colors.Transparent;
            }

            return Color.FromArgb(rgbColor.Alpha, rgbColor.Red, rgbColor.Green, rgbColor.Blue);
        }

        /// <summary>
        /// Converts a WPF color to an <see cref="RgbColor"/>.
        /// </summary>
        /// <param name="value">The WPF color (also as a nullable color).</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>The <see cref="RgbColor"/>, or <c>null</c> for anything else.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Color))
            {
                return null;
            }

            var color = (Color)value;
            return new RgbColor(color.A, color.R, color.G, color.B);
        }
    }
}
