/*
 * Shows a tube's color as a string and parses such a string back to a color value. Both directions
 * go through ColorToRgbColorConverter. Convert passes the tube's color to it and returns its
 * result's ToString. ConvertBack parses the text with WPF's ColorConverter into a media color
 * before handing it over.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dalsario.Infrastructure.Converter;
using Dalsario.Process.Dialogs.SampleEditor;

namespace Dalsario.Process.Converters
{
    public class TubeDetailsToColorConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TubeDetails tube = value as TubeDetails;

            if (tube != null)
            {
                var c = new ColorToRgbColorConverter();
                object res = c.Convert(tube.Tube.Color, null, null, culture);
                return res.ToString();
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var c = new ColorToRgbColorConverter();
                return c.ConvertBack(System.Windows.Media.ColorConverter.ConvertFromString(value.ToString()), null, null, culture);
            }

            // Null input has no color to parse and raises an out-of-range error.
            throw new ArgumentOutOfRangeException(UnitToStringError.ValueConvertBackError);
        }

        #endregion
    }
}
