namespace Dalsario.Infrastructure.Converter
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;
    using Dalsario.ObjectModel.DataTypes;

    /// <summary>
    /// Converts an <see cref="RgbColor"/> of the object model to a brush of that color, and back.
    /// </summary>
    public class RgbColorToSolidColorBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts an <see cref="RgbColor"/> to a brush.
        /// </summary>
        /// <param name="value">The <see cref="RgbColor"/>.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>A frozen brush of the color, or a transparent one for anything else.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var rgbColor = value as RgbColor;
            var brush = new SolidColorBrush(rgbColor == null
                ? Colors.Transparent
                : Color.FromArgb(rgbColor.Alpha, rgbColor.Red, rgbColor.Green, rgbColor.Blue));
            brush.Freeze();
            return brush;
        }

        /// <summary>
        /// Converts a brush back to an <see cref="RgbColor"/>.
        /// </summary>
        /// <param name="value">The brush.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>The <see cref="RgbColor"/> of a solid brush, or <c>null</c> for anything else.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var brush = value as SolidColorBrush;
            if (brush == null)
            {
                return null;
            }

            return new RgbColor(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B);
        }
    }
}
