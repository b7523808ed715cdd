/*
 * Displays a target by name and, on the way back, resolves a typed name to a target object of the
 * column's acquisition. Convert just passes strings through. ConvertBack needs the converter
 * parameter to be a grid column. That column's DisplayedValueConverterParameter must be a
 * framework element whose data context is a sample-details view model, and its parent merged
 * column must be an AcquisitionColumn.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Dalsario.ObjectModel.Experiment;
using Dalsario.Process.Dialogs.SampleEditor;
using Xceed.Wpf.DataGrid;

namespace Dalsario.Process.Converters
{
    public class TargetToNameConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string stringValue = value as string;
            return stringValue ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var column = parameter as ColumnBase;

            if (string.IsNullOrEmpty(value as string) || parameter == null)
            {
                return null;
            }

            var frameworkElement = column.DisplayedValueConverterParameter as FrameworkElement;
            var acqColumn = column.ParentMergedColumn as AcquisitionColumn;

            if (frameworkElement == null || acqColumn == null)
            {
                return null;
            }

            var viewModel = frameworkElement.DataContext as ISampleDetailsViewModel;

            if (viewModel != null)
            {
                // Returns the first target of that acquisition whose name equals the text exactly,
                // or null when none matches.
                return viewModel.GetTargetsForSelectedAcquisition(acqColumn.Acquisition).FirstOrDefault(t => t.Name == (value as string));
            }

            return null;
        }

        #endregion
    }
}
