/*
 * Shows the genotype name for one keyed result in a multi-binding. values[0] must be a dictionary
 * of results, values[1] a string key and values[2] a bool that must be true. A failed check, a
 * missing key, an empty or null candidate list, or a null genotype on the first candidate yields
 * "-". Exactly one candidate yields its genotype name, and two or more yield "*". ConvertBack
 * throws, so the binding can only run from source to target.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Dalsario.HRMPlugin.ObjectModel;

namespace Dalsario.HRMPlugin.Converters
{
    [ValueConversion(typeof(Dictionary<string, GenotypesConfidenceResult>), typeof(string))]
    public class GenotypeConfidenceToStringConverter : IMultiValueConverter
    {
        #region Private Members
        
        private readonly string _defaultValue;
        #endregion

        #region Constructor
        public GenotypeConfidenceToStringConverter()
        {
            _defaultValue = "-";
        }
        #endregion

        #region Implementation of IMultiValueConverter

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Dictionary<string, GenotypesConfidenceResult> genotypeConfidenceDictionary;
            // Unlike the numeric converter, this one takes the key directly in values[1] and needs
            // only three values.
            if (values == null || values.Length < 3 || !(values[0] is Dictionary<string, GenotypesConfidenceResult>) || !(values[1] is string) || !(values[2] is bool))
            {
                return _defaultValue;
            }

            if (!(bool)values[2])
            {
                return _defaultValue;
            }

            genotypeConfidenceDictionary = (Dictionary<string, GenotypesConfidenceResult>)values[0];
            GenotypesConfidenceResult genotypesConfidence;
            // The string is used whole as the key, with no splitting on dots.
            if (!genotypeConfidenceDictionary.TryGetValue(values[1].ToString(), out genotypesConfidence))
            {
                return _defaultValue;
            }

            // Only the first candidate's genotype is checked for null; the name is read from that
            // same candidate below.
            if (genotypesConfidence.GenotypesConfidence == null || genotypesConfidence.GenotypesConfidence.Count == 0 || genotypesConfidence.GenotypesConfidence[0].Genotype == null)
            {
                return _defaultValue;
            }

            if (genotypesConfidence.GenotypesConfidence.Count == 1)
            {
                return genotypesConfidence.GenotypesConfidence[0].Genotype.Name;
            }
            // Reached only with two or more candidates, the first having a genotype.
            return "*";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }


        #endregion
    }
}
