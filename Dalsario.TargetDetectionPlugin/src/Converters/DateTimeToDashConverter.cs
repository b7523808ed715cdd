/*
 * Formats DateTime values as display text for WPF bindings and parses text back. Convert shows
 * DateTime.MinValue as the empty-symbol label and formats other dates with the binding parameter
 * as the pattern, or with the culture default. It passes strings through and gives an empty string
 * for null or other types. ConvertBack returns a DateTime unchanged, parses strings, and throws
 * ArgumentException for anything else.
 */
namespace Dalsario.TargetDetectionPlugin.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Dalsario.TargetDetectionPlugin.Resources;

    /// <summary>
    ///     The date time to dash converter.
    /// </summary>
    [ValueConversion(typeof(DateTime), typeof(string))]
    public class DateTimeToDashConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string newValue = string.Empty;

            if (value != null)
            {
                var s = value as string;

                if (value is DateTime)
                {
                    var dateTime = (DateTime)value;
                    // MinValue counts as no date, so it shows the empty symbol rather than a
                    // year-one date.
                    if (dateTime != DateTime.MinValue)
                    {
                        if (parameter != null)
                        {
                            var dateTimePattern = parameter.ToString();
                            // The parameter acts as a format string, so an invalid pattern makes
                            // ToString throw FormatException.
                            newValue = dateTime.ToString(dateTimePattern, culture);
                        }
                        else
                        {
                            newValue = dateTime.ToString(culture);
                        }
                    }
                    else
                    {
                        newValue = Labels.EmptySymbol;
                    }
                }
                else if (s != null)
                {
                    newValue = s;
                }
            }

            return newValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is System.DateTime)
            {
                return value;
            }

            if (value is string)
            {
                DateTime dateTime;
                // This TryParse overload uses the current culture, not the culture argument.
                if (!System.DateTime.TryParse(value.ToString(), out dateTime))
                {
                    throw new ArgumentException("Invalid DateTime");
                }

                return dateTime;
            }

            throw new ArgumentException("Invalid Type");
        }
    }
}
