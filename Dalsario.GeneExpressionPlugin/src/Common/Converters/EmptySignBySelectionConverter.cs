namespace Dalsario.GeneExpressionPlugin.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Shows the value of a result cell, or the empty sign (the converter parameter) when the row is not selected, the value is
    /// missing or the row has no sample. The bound values are, in this order: the selection state (bool?), the value and the
    /// sample name; a value whose binding did not resolve (<see cref="DependencyProperty.UnsetValue"/>) does not hide the cell.
    /// </summary>
    public class EmptySignBySelectionConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts the selection state, value and sample name to the text shown.
        /// </summary>
        /// <param name="values">Selection state, value, sample name.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">The empty sign.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The value as text, or the empty sign.</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var emptySign = parameter as string ?? string.Empty;
            if (values == null || values.Length < 2)
            {
                return emptySign;
            }

            // Only an explicit "not selected" hides the value; an undetermined (null) state shows it.
            if (values[0] is bool && !(bool)values[0])
            {
                return emptySign;
            }

            if (values.Length > 2 && values[2] is string && string.IsNullOrEmpty((string)values[2]))
            {
                return emptySign;
            }

            var value = values[1];
            if (value == null || value == DependencyProperty.UnsetValue)
            {
                return emptySign;
            }

            var text = System.Convert.ToString(value, culture);
            return string.IsNullOrEmpty(text) ? emptySign : text;
        }

        /// <summary>
        /// Not supported: the cells are read-only.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetTypes">The target types.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Never returns.</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
