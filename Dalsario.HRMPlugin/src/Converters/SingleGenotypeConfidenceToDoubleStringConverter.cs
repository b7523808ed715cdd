/*
 * Turns one GenotypesConfidenceResult into a percentage string, using the binding parameter as the
 * number of decimals. Missing or wrongly typed input, an empty list or several candidates all give
 * the shared "-" fallback.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dalsario.HRMPlugin.ObjectModel;

namespace Dalsario.HRMPlugin.Converters
{
    [ValueConversion(typeof(GenotypesConfidenceResult), typeof(string))]
    public class SingleGenotypeConfidenceToDoubleStringConverter : IValueConverter
    {
        #region Private Members

        private readonly string _defaultValue;
        #endregion

        #region Constructor
        public SingleGenotypeConfidenceToDoubleStringConverter()
        {
            _defaultValue = "-";
        }
        #endregion

        #region Implementation of IValueConverter

        /// <summary>
        /// The parameter must be a boxed int; it sets the format, as in the multi-value converter.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var genotypesConfidence = value as GenotypesConfidenceResult;
            // Because of the "as" cast, any value of another type gives "-". A parameter written
            // in XAML as plain text is a string rather than an int, so it also gives "-".
            if (genotypesConfidence == null || !(parameter is int))
            {
                return _defaultValue;
            }

            if (genotypesConfidence.GenotypesConfidence == null || genotypesConfidence.GenotypesConfidence.Count == 0)
            {
                return _defaultValue;
            }
            
            // A parameter of 2 gives "F2", so the rounded 87.6543 is shown as 87.65, with the
            // culture's decimal separator.
            string stringFormat = "F" + ((int)parameter).ToString(CultureInfo.InvariantCulture);
            if (genotypesConfidence.GenotypesConfidence.Count == 1)
            {
                // A null confidence shows as 0. The value is rounded to four places before
                // formatting: 0.87654321 becomes 87.6543.
                return Math.Round(genotypesConfidence.GenotypesConfidence[0].Confidence.GetValueOrDefault() * 100, 4).ToString(stringFormat, culture);
            }
            // Several candidate genotypes show "-".
            return _defaultValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unlike the multi-value converter, this does not throw; the binding engine leaves the
            // source unchanged.
            return Binding.DoNothing;
        }
        #endregion
    }
}
