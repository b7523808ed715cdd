namespace Dalsario.Process.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Shows a number (a concentration) as text in the culture of the cell, and reads it back;
    /// an empty text is no number.
    /// </summary>
    public class DoubleToStringConverter : IValueConverter
    {
        /// <see cref="IValueConverter"/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            return System.Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("G", culture ?? CultureInfo.CurrentCulture);
        }

        /// <see cref="IValueConverter"/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            double number;
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, culture ?? CultureInfo.CurrentCulture, out number))
            {
                return number;
            }

            throw new FormatException(UnitToStringError.ValueConvertBackError);
        }
    }
}
