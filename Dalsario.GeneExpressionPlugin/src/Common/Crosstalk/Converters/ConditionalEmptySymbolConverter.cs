/*
 * Formats the first value of a multi-binding as text, showing the localized empty symbol when that
 * value is null or its text is empty. An optional second value acts as a condition: when it is
 * non-null and not equal to the converter parameter, the first value is returned unchanged.
 */
#region Namespaces

using System;
using System.Globalization;
using System.Windows.Data;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

#endregion

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Converters
{
    /// <summary>
    ///     Returns an empty symbol if a value is empty or a specific condition is met
    /// </summary>
    public class ConditionalEmptySymbolConverter : IMultiValueConverter
    {
        #region IMultiValueConverter implementation

        public object Convert(
            Object[] values,
            Type targetType,
            Object parameter,
            CultureInfo culture)
        {
            // Null, not the empty symbol, is returned when nothing is bound.
            if ((values == null) || (values.Length < 1))
            {
                return null;
            }

            // Equality is decided by values[1].Equals. With values {null, true}, a parameter of
            // true gives the empty symbol, while false passes the null through. A boxed bool never
            // equals a string parameter such as "True".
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

            var stringValue = values[0].ToString();

            if (string.IsNullOrEmpty(stringValue))
            {
                return emptySymbol;
            }

            return stringValue;
        }

        [RalsatraExcludeFromCodeCoverage("Converter: not required to unit test not implemented method", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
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
