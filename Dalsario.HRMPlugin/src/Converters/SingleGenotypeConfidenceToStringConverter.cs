/*
 * Applies the same naming rule as the keyed multi-value converter to a single
 * GenotypesConfidenceResult bound directly. The result yields "-" when there is no usable first
 * genotype, the name when there is exactly one candidate, and "*" when there are several. Back
 * conversion leaves the source unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Dalsario.HRMPlugin.ObjectModel;

namespace Dalsario.HRMPlugin.Converters
{
    [ValueConversion(typeof(GenotypesConfidenceResult), typeof(string))]
    public class SingleGenotypeConfidenceToStringConverter : IValueConverter
    {
        #region Private Members
        
        private readonly string _defaultValue;
        #endregion

        #region Constructor
        public SingleGenotypeConfidenceToStringConverter()
        {
            _defaultValue = "-";
        }
        #endregion

        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var genotypesConfidence = value as GenotypesConfidenceResult;
            // The parameter must be a string, but its content is never read.
            if (genotypesConfidence == null || !(parameter is string))
            {
                return _defaultValue;
            }

            if (genotypesConfidence.GenotypesConfidence == null || genotypesConfidence.GenotypesConfidence.Count == 0 || genotypesConfidence.GenotypesConfidence[0].Genotype == null)
            {
                return _defaultValue;
            }

            if (genotypesConfidence.GenotypesConfidence.Count == 1)
            {
                return genotypesConfidence.GenotypesConfidence[0].Genotype.Name;
            }
            // Two or more candidates give "*".
            return "*";
        }

        /// <summary>
        /// Returns Binding.DoNothing instead of throwing, so an edit on the target side leaves the
        /// source as it was.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }


        #endregion
    }
}
