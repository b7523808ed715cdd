/*
 * Shows the first bound value unless the second value marks it as empty; an empty value is shown
 * by its text if it has any, or otherwise by a localized empty symbol.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

    /// <summary>
    /// "Converts" a value to itself or the "empty symbol", depending on given conditions.
    /// </summary>
    public class ConditionalEmptySymbolConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // With no values at all the result is null, not the empty symbol.
            if (values == null || values.Length < 1)
            {
                return null;
            }

            // Empty means the second binding is missing, null or equal to the converter parameter.
            // Example: values "abc" and "None" with parameter "None" count as empty.
            var valueIsEmpty = values.Length < 2 || values[1] == null || (values[1].Equals(parameter));
            if (!valueIsEmpty)
            {
                // When not empty, the first value is returned unchanged, keeping its own type
                // rather than becoming a string.
                return values[0];
            }

            var emptySymbol = Labels.EmptySymbol;
            if (values[0] == null)
            {
                return emptySymbol;
            }
            else
            {
                // In the empty case the first value's text is still shown; the symbol appears only
                // when that text is null or empty.
                var valueString = values[0].ToString();
                return string.IsNullOrEmpty(valueString) ? emptySymbol : valueString;
            }
        }

        [RalsatraExcludeFromCodeCoverage("Converter: not required to unit test not implemented method", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
