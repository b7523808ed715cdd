/*
 * Builds the summary text for a collection of SMP pages: the names of the selected pages, joined
 * with comma and space in collection order. An empty or missing collection, or one with no
 * selected page, shows the default target label instead.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using Dalsario.Process.DataTypes;
using Dalsario.Process.Resources;

namespace Dalsario.Process.Converters
{
    public class SmpPagesToStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var pages = value as ObservableCollection<SmpPage>;

            if (pages == null || pages.Count == 0)
            {
                return Labels.ImportSmpFileDetailsView_DefaultTargetMessage;
            }

            // We might have only not ok pages.
            if (pages.Any(p => p.IsSelected))
            {
                // Aggregate without a seed needs at least one element, which the Any check above
                // guarantees; with pages A, B, C and only A and C selected, the result is "A, C".
                return pages.Where(p => p.IsSelected).Select(p => p.Name).Aggregate((p1, p2) => p1 + ", " + p2);
            }

            return Labels.ImportSmpFileDetailsView_DefaultTargetMessage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
