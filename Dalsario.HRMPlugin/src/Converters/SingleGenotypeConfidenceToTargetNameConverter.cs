/*
 * Turns a genotype confidence result into the name of its target genotype, with a fixed fallback
 * name when there is no target.
 */
namespace Dalsario.HRMPlugin.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using ObjectModel;

    [ValueConversion(typeof(GenotypesConfidenceResult), typeof(string))]
    public class SingleGenotypeConfidenceToTargetNameConverter : IValueConverter
    {
        private readonly string nullGenotypeName = "QRef";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var genotypesConfidenceResult = value as GenotypesConfidenceResult;

            if (genotypesConfidenceResult == null || genotypesConfidenceResult.Target == null)
            {
                // A value that is null, is not a GenotypesConfidenceResult, or has a null Target
                // is shown as nullGenotypeName.
                return this.nullGenotypeName;
            }
            else
            {
                return genotypesConfidenceResult.Target.Name;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing leaves the bound source untouched, so edits are never written
            // back.
            return Binding.DoNothing;
        }
    }
}
