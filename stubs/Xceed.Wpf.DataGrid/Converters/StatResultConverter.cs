// Stand-in for Xceed DataGrid for WPF: the converter that formats a statistic's result, written from this program's calls.
using System;
using System.Globalization;
using System.Windows.Data;
using Xceed.Wpf.DataGrid.Stats;

namespace Xceed.Wpf.DataGrid.Converters
{
  /// <summary>
  /// Formats a statistic's result with the parameter as format string (for example "F2" or
  /// "{0:N1}"); an exception held as result shows its message.
  /// </summary>
  public class StatResultConverter : IValueConverter
  {
    public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
    {
      StatResult result = value as StatResult;

      if( result != null )
        value = result.Value;

      Exception exception = value as Exception;

      if( exception != null )
        return exception.Message;

      if( value == null )
        return null;

      string format = parameter as string;
      CultureInfo formatCulture = culture ?? CultureInfo.CurrentCulture;

      if( string.IsNullOrEmpty( format ) )
        return System.Convert.ToString( value, formatCulture );

      if( format.Contains( "{" ) )
        return string.Format( formatCulture, format, value );

      IFormattable formattable = value as IFormattable;
      return ( formattable == null ) ? System.Convert.ToString( value, formatCulture ) : formattable.ToString( format, formatCulture );
    }

    public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
    {
      return Binding.DoNothing;
    }
  }
}
