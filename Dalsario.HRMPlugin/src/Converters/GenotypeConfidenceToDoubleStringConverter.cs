/*
 * Turns a genotype confidence lookup into percentage text for a multi-binding. values[0] must be a
 * dictionary of results, values[1] an int giving the decimal places, values[2] a dotted key whose
 * first segment selects the dictionary entry, and values[3] a bool that must be true. Every failed
 * check, and any entry holding more than one candidate, yields the placeholder "-". Only an entry
 * with exactly one candidate yields a number. ConvertBack throws, so the binding can only run from
 * source to target.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Dalsario.HRMPlugin.ObjectModel;

namespace Dalsario.HRMPlugin.Converters
{
    [ValueConversion(typeof(Dictionary<string, GenotypesConfidenceResult>), typeof(string))]
    public class GenotypeConfidenceToDoubleStringConverter : IMultiValueConverter
    {
        #region Private Members
        
        /// <summary>
        /// Placeholder text returned on every path that yields no number.
        /// </summary>
        private readonly string _defaultValue;
        #endregion

        #region Constructor
        public GenotypeConfidenceToDoubleStringConverter()
        {
            _defaultValue = "-";
        }
        #endregion

        #region Implementation of IMultiValueConverter

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Dictionary<string, GenotypesConfidenceResult> genotypeConfidenceDictionary;
            // values[2] is not type-checked; only its ToString result is split below.
            if (values == null || values.Length < 4 || !(values[0] is Dictionary<string, GenotypesConfidenceResult>) || !(values[1] is int) || !(values[3] is bool))
            {
                return _defaultValue;
            }
            
            // A false flag hides the value even when a result exists.
            if(!(bool)values[3]) 
            {
                return _defaultValue;
            } 

            genotypeConfidenceDictionary = (Dictionary<string, GenotypesConfidenceResult>)values[0];
            // For "Sample.Confidence" the split gives "Sample" and "Confidence", and "Sample" is
            // used as the key; "A.B.C" gives three parts and "A." leaves an empty second part, so
            // both return the placeholder.
            var splitParameter = values[2].ToString().Split('.');
            if (splitParameter.Length != 2 || string.IsNullOrEmpty(splitParameter[0]) || string.IsNullOrEmpty(splitParameter[1]))
            {
                return _defaultValue;
            }

            GenotypesConfidenceResult genotypesConfidence;
            if (!genotypeConfidenceDictionary.TryGetValue(splitParameter[0], out genotypesConfidence) ||
                genotypesConfidence.GenotypesConfidence == null || genotypesConfidence.GenotypesConfidence.Count == 0)
            {
                return _defaultValue;
            }

            // Starts at 0.0, so a single candidate whose Confidence is null is shown as zero
            // rather than the placeholder.
            double? value = 0.0;
            if (genotypesConfidence.GenotypesConfidence[0].Confidence != null)
            {
                // Scales a fraction to a percentage: with a confidence of 0.875 and values[1] of
                // 2, the value is 87.5 and the format "F2" shows "87.50", with the separator
                // chosen by culture.
                value = genotypesConfidence.GenotypesConfidence[0].Confidence == null ? null : genotypesConfidence.GenotypesConfidence[0].Confidence * 100;
            }

            // Builds "F" followed by the number of decimals in values[1].
            string stringFormat = "F" + ((int)values[1]).ToString(CultureInfo.InvariantCulture);

            // Two or more candidates mean no single confidence applies, so the placeholder is
            // returned.
            if (genotypesConfidence.GenotypesConfidence.Count == 1)
            {
                return value.Value.ToString(stringFormat, culture);
            }
            return _defaultValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }


        #endregion
    }
}
