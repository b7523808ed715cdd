/*
 * Shows an element only while a PCR run has not finished and the cycler is in a state other than
 * Moving or Ready. The first bound value must be a bool and the second a CyclerStates. If either
 * is missing or of another type, the element is collapsed.
 */
using Dalsario.Infrastructure.DataTypes;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace Dalsario.Process.Converters
{
    public class CyclerStatusToVisibilityConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var pcrFinished = values[0] as bool?;
            // The as-casts yield null for unset binding values or values of the wrong type, and
            // the check below treats that as hidden.
            var value = values[1] as CyclerStates?;

            if ((pcrFinished == null) || (value == null))
            {
                return Visibility.Collapsed;
            }

            if ((System.Boolean)pcrFinished == false
            && ((value != CyclerStates.Moving) && (value != CyclerStates.Ready)))
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException(Resources.Errors.ThisMethodShouldNeverBeCalled);
        }

        #endregion
   }
}
