using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Dalsario.HRMPlugin.Converters
{
    [ValueConversion(typeof(int), typeof(bool))]
    public class IntToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Returns paramValue for any value but a boxed int 0, and its inverse for 0. A parameter
        /// of "false" flips the result.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
           
            bool paramValue = true;
            // If parameter is set then cache its value
            if (parameter != null)
            {
                // Cache the parameter as a boolean value
                // this determines whether to invert the returned value
                bool.TryParse(parameter.ToString(), out paramValue);
            }

            if (targetType.IsAssignableFrom(typeof(Boolean)))
            {
                // Only a boxed int 0 counts as zero; a long 0 or the string "0" is treated as
                // nonzero.
                return (value.Equals(0) ? !paramValue : paramValue);
            }

            // Targets that cannot take a bool get UnsetValue.
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
          CultureInfo culture)
        {            
            return Binding.DoNothing;
        }
    }


}
