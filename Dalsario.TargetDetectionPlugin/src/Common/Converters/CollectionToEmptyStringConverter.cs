/*
 * Turns a bound ICollection into display text for WPF bindings. A null, non-collection or empty
 * value yields a fixed symbol; otherwise each item becomes one entry of a string joined with a
 * comma and a line break. The converter parameter can name a property to read from each item
 * instead of calling ToString. A parameter equal to the fixed symbol counts as no property name.
 * Converting back leaves the source untouched.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Converters
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Data;

    /// <summary>
    /// Converts an ICollection to a comma-separated string.
    /// </summary>
    [ValueConversion(typeof(ICollection), typeof(string))]
    public class CollectionToEmptyStringConverter : IValueConverter
    {
        /// <summary>
        /// Returned for null, non-collection or empty input; the parameter check in Convert
        /// compares against the same symbol.
        /// </summary>
        private readonly string nullEmptyResult = "\u2205"; //"∅"
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that does not implement the non-generic ICollection falls into the empty
            // branch, as does a Count of zero.
            var collection = value as ICollection;
            if (collection == null || collection.Count < 1)
            {
                return this.nullEmptyResult;
            }

            var propertyName = string.Empty;
            if (parameter != null)
            {
                propertyName = parameter.ToString();
                // A parameter equal to the empty-result symbol is treated as if no property name
                // was given, so items fall back to ToString.
                if (propertyName == "\u2205")
                {
                    propertyName = string.Empty;
                }
            }

            var enumerator = collection.GetEnumerator();
            enumerator.MoveNext();
            // Only the first element's runtime type is read, and that is safe because Count is at
            // least one; the property lookup below uses this one type for every item.
            var valueType = enumerator.Current.GetType();

            var result = new List<string>(collection.Count);
            if (!string.IsNullOrEmpty(propertyName))
            {
                var propInfo = valueType.GetProperty(propertyName);
                // A null property value becomes an empty entry rather than being dropped, so the
                // entry count always equals Count.
                result.AddRange(collection.Cast<object>().Select(item => (propInfo.GetValue(item, BindingFlags.Default, null, null, culture) ?? string.Empty).ToString()));
            }
            else
            {
                result.AddRange(collection.Cast<object>().Select(item => item.ToString()));
            }

            // Example: two items whose Name values are A and B, with parameter "Name", give A, a
            // comma, a line break and B; a single item gives just its text with no separator.
            return string.Join("," + Environment.NewLine, result);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
