/*
 * Multi-value converter that reports whether a candidate name, passed as the second value, occurs
 * at most once among the names in the genotype collection passed as the first value.
 */
namespace Dalsario.HRMPlugin.Converters
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;
    using HRMPlugin.ObjectModel;

    /// <summary>
    ///   Checks, that value is unique in collection
    /// </summary>
    public class GenotypesCollectionToIsUniqueBoolConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2 || !(values[0] is ObservableCollection<Genotype>) ||
                values[1] == null || string.IsNullOrEmpty(values[1].ToString()))
            {
                // Missing, wrongly typed or empty input counts as unique, so nothing is flagged
                // until both values are usable.
                return true;
            }

            var searchValue = values[1].ToString();
            var collection = (ObservableCollection<Genotype>)values[0];
            var names = collection.Select(g => g.Name);
            var countWithCandidateName = names.Count(n => n.Equals(searchValue));

            // Two or more matches mean a duplicate. For example, names A, B, A with candidate A
            // give 2, so the result is false, while a single match gives true.
            return countWithCandidateName < 2;
        }

        /// <exception cref="NotSupportedException"> </exception>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
