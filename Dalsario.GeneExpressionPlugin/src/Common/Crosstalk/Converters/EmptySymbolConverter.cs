/*
 * Chooses display text for a multi-binding. The first bound value passes through unchanged when a
 * second value is supplied, is non-null and is unequal to the converter parameter. Otherwise a
 * null or empty-text value becomes the localized empty symbol, and anything else becomes its
 * ToString text.
 */
#region Namespaces

using System;
using System.Windows.Data;
using System.Globalization;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

#endregion

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Converters
{
    /// <summary>
    /// Returns an empty symbol if a value is empty or a specific condition is met
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("Converter: not required to unit test not implemented method", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public class EmptySymbolConverter : IMultiValueConverter
    {
        #region IMultiValueConverter implementation

        public object Convert(
            Object[] values,
            Type targetType,
            Object parameter,
            CultureInfo culture)
        {
            if ((values == null) || (values.Length < 1))
            {
                return null;
            }

            // A null second value, or only one bound value, counts as the condition being met, so
            // substitution still applies.
            if ((values.Length >= 2) && (values[1] != null) && 
                !values[1].Equals(parameter))
            {
                return values[0];
            }

            var emptySymbol = Labels.EmptySymbol;

            if (values[0] == null)
            {
                return emptySymbol;
            }

            // The string, not the original object, is returned from here on, so a value such as 0
            // comes back as "0".
            var stringValue = values[0].ToString();

            if (string.IsNullOrEmpty(stringValue))
            {
                return emptySymbol;
            }

            return stringValue;
        }

        public object[] ConvertBack(
            Object value, 
            Type[] targetTypes,
            Object parameter, 
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
