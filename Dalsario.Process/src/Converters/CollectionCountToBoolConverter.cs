/*
 * Reports to WPF bindings whether a bound value is a non-empty list. Convert yields true only for
 * an IList with at least one element, and false for null or any other type. Converting back is
 * refused.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

using Dalsario.Process.Resources;

namespace Dalsario.Process.Converters
{
    public class CollectionCountToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var list = value as IList;

            if (list != null)
            {
                return list.Count > 0;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException(Errors.CollectionCountToBoolConverter_NotSupportedException);
        }
    }
}
