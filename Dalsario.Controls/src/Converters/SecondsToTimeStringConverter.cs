using System;
using System.Globalization;
using System.Windows.Data;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.Controls.Resources;

namespace Dalsario.Controls.Converters
{
    /// <summary>
    /// Shows a duration in seconds as total hours and minutes, leaving out seconds.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class SecondsToTimeStringConverter : IValueConverter
    {
        /// <summary>
        /// Converters the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws if the value is null or is not a boxed double, even an int.
            double numOfSeconds = (double)value;
            var time = TimeSpan.FromSeconds(numOfSeconds);

            // Days are folded into hours so that long runs do not wrap at 24; 93784 seconds gives
            // 26 hours and 3 minutes, and the 4 seconds are dropped.
            return StringFormatter.Format(culture, Labels.TimeStringFormat, time.Days * 24 + time.Hours, time.Minutes);
        }

        /// <summary>
        /// Converters the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
