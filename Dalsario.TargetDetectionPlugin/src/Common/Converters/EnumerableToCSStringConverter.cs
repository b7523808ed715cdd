using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.TargetDetectionPlugin.Resources;

// ReSharper disable once CheckNamespace
namespace Dalsario.TargetDetectionPlugin.Common.Converters
{
   /// <summary>
   /// Gives a comma separated string withing every object's ToString method
   /// </summary>
   [System.Windows.Data.ValueConversion(typeof(IEnumerable<>), typeof(string))]
    public class EnumerableToCSStringConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// The placeholder shown when there is nothing to display, for both a failed cast and an
        /// empty result.
        /// </summary>
        private const string MissingValue = "--";
        #region IValueConverter
        
        /// <summary>
        /// Modifies the source data before passing it to the target for display in the UI.
        /// </summary>
        /// <returns>
        /// A converted value.If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value produced by the binding source.</param><param name="targetType">The type of the binding target property.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not an IEnumerable of reference types, including null, fails this
            // cast. A List of int or other value types also fails, because covariance does not
            // apply to value types.
            var input = value as IEnumerable<object>;

            if (input == null)
            {
                return MissingValue;
            }

            // Only items whose ToString value is not blank are kept. Null items are dropped.
            var strings = (from x in input let s = x == null ? null : x.ToString() where !string.IsNullOrWhiteSpace(s) select s).ToList();

            // This covers both an empty sequence and one whose items were all filtered out. Both
            // show the placeholder instead of an empty string.
            if (!strings.Any())
            {
                return MissingValue;
            }

            // ReSharper disable once CoVariantArrayConversion
            return string.Join(Labels.CommaSeparator, strings);
        }

        /// <summary>
        /// Modifies the target data before passing it to the source object.  This method is called only in <see cref="F:System.Windows.Data.BindingMode.TwoWay"/> bindings or just in <see cref="F:System.Windows.Data.BindingMode.OneTime"/> bindings with <see cref="F:System.Windows.Data.UpdateSourceTrigger.Explicit"/> as UpdateSourceTrigger.
        /// </summary>
        /// <returns>
        /// A converted value.If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the target.</param><param name="targetType">The type to convert to.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        [RalsatraExcludeFromCodeCoverage("Converter: not required to unit test not implemented method", ApprovedBy = "Jordan Sample", ApprovedOn = "2016-02-10")]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter is meant for one-way display only. A two-way binding that writes back
            // through it throws here.
            throw new NotImplementedException();
        }

        #endregion
    }
}
