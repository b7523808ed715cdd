/*
 * Turns an observable collection of tubes into a single comma-separated label ordered by tube
 * position. Each tube is shown in a localized format that includes the sample name when the sample
 * has one.
 */
namespace Dalsario.HRMPlugin.Converters
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;
    using HRMPlugin.Resources;
    using Dalsario.ObjectModel.Experiment;
    using Ralsatra.ApplicationFramework.Internationalization;

    public class TubesCollectionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var tubesCollection = value as ObservableCollection<Tube>;
            if (tubesCollection == null || tubesCollection.Count == 0)
            {
                // Any other value, or an empty collection, is shown as an empty string.
                return string.Empty;
            }

            // Each entry is formatted with the current UI culture, not the culture argument, and
            // then trimmed. For example, tubes at positions 3 and 1 produce the label for position
            // 1, then ", ", then the label for position 3.
            return string.Join(
                ", ",
                tubesCollection.OrderBy(t => t.Position).Select(
                    t =>
                    string.IsNullOrEmpty(t.Sample.Name)
                        ? StringFormatter.Format(
                            CultureInfo.CurrentUICulture, Labels.GenotypeTableView_TubesColetionToString_Format, t.Position).Trim()
                        : StringFormatter.Format(
                            CultureInfo.CurrentUICulture,
                            Labels.GenotypeTableView_TubesColetionToString_FormatWithSampleName,
                            t.Sample.Name,
                            t.Position).Trim()));
        }

        /// <exception cref="NotSupportedException"> </exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way conversion is supported.
            throw new NotSupportedException();
        }
    }
}
