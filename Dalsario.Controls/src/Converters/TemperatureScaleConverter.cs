using System;
using System.Globalization;
using System.Windows.Data;
using Dalsario.Controls.RunPhaseControl.Utils;

namespace Dalsario.Controls.Converters
{
    /// <summary>
    /// Converter that scales a value by a temperature-dependent correction factor.
    /// </summary>
    [ValueConversion(typeof(object[]), typeof(double))]
    public class TemperatureScaleConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <summary>
        /// Converts a set of values.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double value, offset, temperature = 0d;
            bool success = false;

            // values[0] = temperature
            // values[1] = value to scale
            // values[2] = offset
            if (values.Length < 2)
            {
                // DoNothing leaves the target property as it is instead of clearing it while
                // bindings are incomplete.
                return System.Windows.Data.Binding.DoNothing;
            }

            value = 0d;
            offset = 0d;

            if (values[0] != null)
            {
                temperature = 0d;
                // Both values are parsed through ToString with the current thread culture, not the
                // culture argument, so decimal separators follow the thread.
                success = double.TryParse(values[0].ToString(), out temperature) && values[1] != null && double.TryParse(values[1].ToString(), out value);

                if (values.Length > 2)
                {
                    // The non-short-circuit & still parses the offset after a failed earlier
                    // parse, so a non-null values[2] is always read.
                    success = success & (values[2] != null && double.TryParse(values[2].ToString(), out offset));
                }
            }
            else if (values.Length > 2 && values[1] != null && values[2] != null)
            {
                // With no temperature given, the value and the offset must both parse or the
                // result is null.
                success = double.TryParse(values[1].ToString(), out value) && double.TryParse(values[2].ToString(), out offset);
                if (success)
                {
                    // A missing temperature is scaled as though it were 0, after correction.
                    return value * (1.0 - TemperatureCorrector.CorrectTemperature(new double?(0.0)) / 100.0) + offset;
                }
            }

            if (success)
            {
                temperature = TemperatureCorrector.CorrectTemperature(new double?(temperature));
                // The corrected temperature is read as a percentage reduction; with value 200,
                // corrected temperature 25 and offset 5 this gives 200 * 0.75 + 5 = 155.
                return value * (1.0 - temperature / 100.0) + offset;
            }
            // A parse failure, or a null temperature with fewer than three values, gives null.
            return null;
        }

        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetTypes">Types of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Not implemented</returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion IMultiValueConverter Members
    }
}
