// Stand-in for Visifire Charts for WPF: the data points and their collection, written from this program's calls.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace Visifire.Charts
{
  /// <summary>
  /// A point of a series: its X value (a number, a date or null for "by position") and Y value.
  /// </summary>
  public interface IDataPoint
  {
    object XValue { get; set; }

    double YValue { get; set; }
  }

  /// <summary>
  /// A plain point: X and Y only, for long series (temperature curves).
  /// </summary>
  public class LightDataPoint : IDataPoint
  {
    public object XValue { get; set; }

    public double YValue { get; set; }
  }

  /// <summary>
  /// A point with its look: colours, marker, label and tool tip.
  /// </summary>
  public class DataPoint : FrameworkElement, IDataPoint
  {
    public static readonly DependencyProperty XValueProperty = DependencyProperty.Register( "XValue", typeof( object ), typeof( DataPoint ) );
    public static readonly DependencyProperty YValueProperty = DependencyProperty.Register( "YValue", typeof( double ), typeof( DataPoint ), new PropertyMetadata( double.NaN ) );

    public DataPoint()
    {
      this.MarkerEnabled = true;
      this.MarkerSize = 6;
    }

    public object XValue
    {
      get { return this.GetValue( DataPoint.XValueProperty ); }
      set { this.SetValue( DataPoint.XValueProperty, value ); }
    }

    public double YValue
    {
      get { return ( double )this.GetValue( DataPoint.YValueProperty ); }
      set { this.SetValue( DataPoint.YValueProperty, value ); }
    }

    public string AxisXLabel { get; set; }

    public Brush Color { get; set; }

    public Brush BorderColor { get; set; }

    public Thickness BorderThickness { get; set; }

    public Brush MarkerColor { get; set; }

    public MarkerTypes MarkerType { get; set; }

    public bool MarkerEnabled { get; set; }

    public double MarkerSize { get; set; }

    public string ToolTipText { get; set; }

    public string LegendText { get; set; }

    public bool LabelEnabled { get; set; }

    public string LabelText { get; set; }
  }

  /// <summary>
  /// The points of a series, in order.
  /// </summary>
  public class DataPointCollection : ObservableCollection<IDataPoint>
  {
  }
}
