using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Dalsario.Common.Converters
{
    /// <summary>
    /// Converts a collection to its items' texts separated by a comma and a line break, or to the empty-set
    /// symbol when it is null or empty. A parameter names the property of the items to show.
    /// </summary>
    [ValueConversion(typeof(ICollection), typeof(string))]
    public class CollectionToEmptyStringConverter : IValueConverter
    {
        /// <summary>
        /// The text of a null or empty collection.
        /// </summary>
        public const string EmptyResult = "\u2205";

        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var collection = value as ICollection;
            if (collection == null || collection.Count < 1)
            {
                return EmptyResult;
            }

            var propertyName = parameter != null ? parameter.ToString() : null;
            var texts = collection.Cast<object>().Select(item => string.IsNullOrEmpty(propertyName) || propertyName == EmptyResult
                ? Convert(item, culture)
                : Convert(item.GetType().GetProperty(propertyName).GetValue(item, null), culture));
            return string.Join("," + Environment.NewLine, texts);
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        private static string Convert(object item, CultureInfo culture)
        {
            return item == null ? string.Empty : System.Convert.ToString(item, culture ?? CultureInfo.CurrentCulture);
        }
    }
}
