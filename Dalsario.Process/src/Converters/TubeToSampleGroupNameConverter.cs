/*
 * Turns a tube into one string that joins the names of its sample's biological groups with a '|',
 * and turns such a string back into sample groups. Convert reads the groups straight from the
 * tube. ConvertBack does not use the tube. It splits the text on the same delimiter and trims
 * quotes from each piece. It then looks each name up among the sample groups of the experiment
 * reached through the converter parameter's data context.
 */
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Dalsario.Process.Converters
{
    public class TubeToSampleGroupNameConverter : IValueConverter
    {
        /// <summary>
        /// Used to join names in Convert and to split them in ConvertBack, so a group name that
        /// itself contains '|' is split into separate lookups on the way back.
        /// </summary>
        public const char Delimiter = '|';

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Tube tube = value as Tube;
            // A missing tube, sample or group list yields an empty string rather than null.
            if (tube == null || tube.Sample == null || tube.Sample.BiologicalGroups == null)
            {
                return string.Empty;
            }

            var sampleGroups = tube.Sample.BiologicalGroups;
            List<string> sampleGroupNames = sampleGroups.Select(biologicalGroup => biologicalGroup.Name).ToList();
            // Groups named "A" and "B" give "A|B", and an empty group list gives "".
            var sampleName = string.Join(Delimiter.ToString(System.Globalization.CultureInfo.InvariantCulture), sampleGroupNames);
            return sampleName;
        }

        /// <summary>
        /// Converts back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The converter parameter. If this is a Xceed.Wpf.DataGrid.ColumnBase, its DisplayedValueConverterParameter is used; it needs to be a FrameworkElement for us to find the experiment context.</param>
        /// <param name="culture">The culture.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //if the value is null or empty, cut it off
            var sampleNames = value as string;
            if (string.IsNullOrEmpty(sampleNames))
                return null;

            // A grid column is replaced by its DisplayedValueConverterParameter, which must be a
            // FrameworkElement whose DataContext is an IExperimentContext with an experiment; if
            // any link in that chain is missing, the result is null.
            var column = parameter as Xceed.Wpf.DataGrid.ColumnBase;
            if (column != null)
                parameter = column.DisplayedValueConverterParameter;

            FrameworkElement parameterObject = parameter as FrameworkElement;
            if (parameterObject == null)
                return null;

            var context = parameterObject.DataContext as Infrastructure.Interfaces.IExperimentContext;
            if (context == null)
                return null;

            var experiment = context.Experiment;
            if (experiment == null)
                return null;

            var sampleGroups = new SortableObservableCollection<SampleGroup>();

            // RemoveEmptyEntries drops empty segments, so "A||B" yields just "A" and "B".
            var names = sampleNames.Split(new[] { Delimiter }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var name in names)
            {
                var sampleName = StringUtils.TrimQuotes(name);
                // The match is exact and case-sensitive on the quote-trimmed name, the first group
                // with that name wins, and a name with no match is skipped without error.
                var biologicalGroup = experiment.SampleGroups.FirstOrDefault(x => x.Name == sampleName);

                if (biologicalGroup != null)
                {
                    sampleGroups.Add(biologicalGroup);
                }
            }

            // Returns null instead of an empty collection when no name matched.
            return sampleGroups.Count > 0 ? sampleGroups : null;
        }
    }
}
