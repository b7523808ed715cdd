// Stand-in for Visifire Charts for WPF: the chart, its series, axes, grids and trend lines, written from this program's calls.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Visifire.Charts
{
  /// <summary>
  /// A chart: its series, X and Y axes and trend lines. The stand-in draws plain polylines and
  /// columns for the series in its area, scaled to the axes' ranges (or to the data).
  /// </summary>
  public class Chart : Control
  {
    public Chart()
    {
      this.AnimationEnabled = true;
      this.AnimatedUpdate = true;

      this.Series.CollectionChanged += ( sender, e ) => this.InvalidateVisual();
      this.TrendLines.CollectionChanged += ( sender, e ) => this.InvalidateVisual();
    }

    public ObservableCollection<DataSeries> Series { get; } = new ObservableCollection<DataSeries>();

    public ObservableCollection<Axis> AxesX { get; } = new ObservableCollection<Axis>();

    public ObservableCollection<Axis> AxesY { get; } = new ObservableCollection<Axis>();

    public ObservableCollection<TrendLine> TrendLines { get; } = new ObservableCollection<TrendLine>();

    public bool ScrollingEnabled { get; set; }

    public bool AnimationEnabled { get; set; }

    public bool AnimatedUpdate { get; set; }

    /// <summary>
    /// Draws each series' points scaled into the chart's area: lines for Line series, bars for
    /// Column series, markers for the rest, then the trend lines.
    /// </summary>
    protected override void OnRender( DrawingContext drawingContext )
    {
      base.OnRender( drawingContext );

      Rect area = new Rect( 0, 0, this.ActualWidth, this.ActualHeight );

      if( ( area.Width <= 0 ) || ( area.Height <= 0 ) )
        return;

      drawingContext.DrawRectangle( this.Background ?? Brushes.Transparent, null, area );

      var points = this.Series.SelectMany( series => series.DataPoints.Select( ( point, index ) => new { point, index } ) ).ToList();

      if( points.Count == 0 )
        return;

      double minX = points.Min( p => Chart.ToNumber( p.point.XValue, p.index ) );
      double maxX = points.Max( p => Chart.ToNumber( p.point.XValue, p.index ) );
      double minY = Chart.AxisBound( this.AxesY, true ) ?? points.Where( p => !double.IsNaN( p.point.YValue ) ).Select( p => p.point.YValue ).DefaultIfEmpty( 0 ).Min();
      double maxY = Chart.AxisBound( this.AxesY, false ) ?? points.Where( p => !double.IsNaN( p.point.YValue ) ).Select( p => p.point.YValue ).DefaultIfEmpty( 1 ).Max();

      Func<double, double> sx = x => area.Left + ( ( maxX == minX ) ? area.Width / 2 : ( x - minX ) / ( maxX - minX ) * area.Width );
      Func<double, double> sy = y => area.Bottom - ( ( maxY == minY ) ? area.Height / 2 : ( y - minY ) / ( maxY - minY ) * area.Height );

      foreach( DataSeries series in this.Series )
      {
        Pen pen = new Pen( series.Color ?? Brushes.Black, Math.Max( 1, series.LineThickness ) );
        Point? previous = null;
        int index = 0;

        foreach( IDataPoint point in series.DataPoints )
        {
          if( double.IsNaN( point.YValue ) )
          {
            index++;
            previous = null;
            continue;
          }

          Point current = new Point( sx( Chart.ToNumber( point.XValue, index ) ), sy( point.YValue ) );
          DataPoint rich = point as DataPoint;
          Brush brush = ( ( rich == null ) ? null : rich.Color ) ?? series.Color ?? Brushes.Black;

          if( series.RenderAs == RenderAs.Column )
          {
            double width = Math.Max( 2, area.Width / Math.Max( 1, series.DataPoints.Count ) / 2 );
            drawingContext.DrawRectangle( brush, null, new Rect( new Point( current.X - width / 2, current.Y ), new Point( current.X + width / 2, sy( Math.Max( minY, 0 ) ) ) ) );
          }
          else if( series.RenderAs == RenderAs.Line )
          {
            if( previous.HasValue )
              drawingContext.DrawLine( pen, previous.Value, current );
          }
          else
          {
            drawingContext.DrawEllipse( brush, null, current, 3, 3 );
          }

          previous = current;
          index++;
        }
      }

      foreach( TrendLine trend in this.TrendLines )
      {
        Pen pen = new Pen( trend.LineColor ?? Brushes.Gray, trend.LineThickness );

        if( trend.Orientation == Orientation.Horizontal )
          drawingContext.DrawLine( pen, new Point( area.Left, sy( trend.Value ) ), new Point( area.Right, sy( trend.Value ) ) );
        else
          drawingContext.DrawLine( pen, new Point( sx( trend.Value ), area.Top ), new Point( sx( trend.Value ), area.Bottom ) );
      }
    }

    private static double? AxisBound( ObservableCollection<Axis> axes, bool minimum )
    {
      Axis axis = axes.FirstOrDefault();
      object bound = ( axis == null ) ? null : ( minimum ? axis.AxisMinimum : axis.AxisMaximum );
      return ( bound == null ) ? ( double? )null : Convert.ToDouble( bound, CultureInfo.InvariantCulture );
    }

    private static double ToNumber( object xValue, int index )
    {
      if( xValue == null )
        return index + 1;

      if( xValue is DateTime )
        return ( ( DateTime )xValue ).ToOADate();

      return Convert.ToDouble( xValue, CultureInfo.InvariantCulture );
    }
  }

  /// <summary>
  /// A series: its points and how they are drawn.
  /// </summary>
  public class DataSeries : FrameworkElement
  {
    public static readonly DependencyProperty DataPointsProperty = DependencyProperty.Register( "DataPoints", typeof( DataPointCollection ), typeof( DataSeries ) );

    public DataSeries()
    {
      this.DataPoints = new DataPointCollection();
      this.LineThickness = 2;
      this.MarkerEnabled = true;
      this.ShowInLegend = true;
    }

    /// <summary>
    /// Gets or sets the points (bindable, for example to a view model's collection).
    /// </summary>
    public DataPointCollection DataPoints
    {
      get { return ( DataPointCollection )this.GetValue( DataSeries.DataPointsProperty ); }
      set { this.SetValue( DataSeries.DataPointsProperty, value ); }
    }

    public RenderAs RenderAs { get; set; }

    public AxisTypes AxisXType { get; set; }

    public AxisTypes AxisYType { get; set; }

    public Brush Color { get; set; }

    public Brush MarkerColor { get; set; }

    public MarkerTypes MarkerType { get; set; }

    public bool MarkerEnabled { get; set; }

    public double MarkerSize { get; set; }

    public double LineThickness { get; set; }

    public LineStyles LineStyle { get; set; }

    public bool Bevel { get; set; }

    public bool LightingEnabled { get; set; }

    public bool ShowInLegend { get; set; }

    public string LegendText { get; set; }

    public string ToolTipText { get; set; }
  }

  /// <summary>
  /// The data of <see cref="Axis.OnZoom"/>: the new visible range.
  /// </summary>
  public class AxisZoomEventArgs : EventArgs
  {
    public AxisZoomEventArgs( object minValue, object maxValue )
    {
      this.MinValue = minValue;
      this.MaxValue = maxValue;
    }

    public object MinValue { get; private set; }

    public object MaxValue { get; private set; }
  }

  /// <summary>
  /// An axis: its range, title, label format, labels and grid lines; it can be zoomed.
  /// </summary>
  public class Axis : FrameworkElement
  {
    public static readonly DependencyProperty AxisMinimumProperty = DependencyProperty.Register( "AxisMinimum", typeof( object ), typeof( Axis ) );
    public static readonly DependencyProperty AxisMaximumProperty = DependencyProperty.Register( "AxisMaximum", typeof( object ), typeof( Axis ) );
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register( "Title", typeof( string ), typeof( Axis ) );
    public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register( "Interval", typeof( double ), typeof( Axis ), new PropertyMetadata( double.NaN ) );

    public Axis()
    {
      this.AxisLabels = new AxisLabels();
    }

    /// <summary>
    /// Raised when the visible range changes through <see cref="Zoom"/>.
    /// </summary>
    public event EventHandler<AxisZoomEventArgs> OnZoom;

    public object AxisMinimum
    {
      get { return this.GetValue( Axis.AxisMinimumProperty ); }
      set { this.SetValue( Axis.AxisMinimumProperty, value ); }
    }

    public object AxisMaximum
    {
      get { return this.GetValue( Axis.AxisMaximumProperty ); }
      set { this.SetValue( Axis.AxisMaximumProperty, value ); }
    }

    public string Title
    {
      get { return ( string )this.GetValue( Axis.TitleProperty ); }
      set { this.SetValue( Axis.TitleProperty, value ); }
    }

    public double Interval
    {
      get { return ( double )this.GetValue( Axis.IntervalProperty ); }
      set { this.SetValue( Axis.IntervalProperty, value ); }
    }

    public string ValueFormatString { get; set; }

    public ObservableCollection<ChartGrid> Grids { get; } = new ObservableCollection<ChartGrid>();

    public AxisLabels AxisLabels { get; set; }

    /// <summary>
    /// Gets the visible range set by the last zoom (null: the whole range).
    /// </summary>
    public object ViewMinimum { get; private set; }

    public object ViewMaximum { get; private set; }

    /// <summary>
    /// Shows the range between the two values (in either order) and raises <see cref="OnZoom"/>.
    /// </summary>
    public void Zoom( object minValue, object maxValue )
    {
      if( ( minValue is IComparable ) && ( maxValue != null ) && ( ( ( IComparable )minValue ).CompareTo( maxValue ) > 0 ) )
      {
        object swap = minValue;
        minValue = maxValue;
        maxValue = swap;
      }

      this.ViewMinimum = minValue;
      this.ViewMaximum = maxValue;

      EventHandler<AxisZoomEventArgs> handler = this.OnZoom;

      if( handler != null )
        handler( this, new AxisZoomEventArgs( minValue, maxValue ) );
    }
  }

  /// <summary>
  /// The labels of an axis.
  /// </summary>
  public class AxisLabels : FrameworkElement
  {
    public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register( "Interval", typeof( double ), typeof( AxisLabels ), new PropertyMetadata( double.NaN ) );

    public double Interval
    {
      get { return ( double )this.GetValue( AxisLabels.IntervalProperty ); }
      set { this.SetValue( AxisLabels.IntervalProperty, value ); }
    }

    public double Angle { get; set; }
  }

  /// <summary>
  /// The grid lines of an axis.
  /// </summary>
  public class ChartGrid : FrameworkElement
  {
    public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register( "Interval", typeof( double ), typeof( ChartGrid ), new PropertyMetadata( double.NaN ) );

    public double Interval
    {
      get { return ( double )this.GetValue( ChartGrid.IntervalProperty ); }
      set { this.SetValue( ChartGrid.IntervalProperty, value ); }
    }

    public Brush LineColor { get; set; }

    public double LineThickness { get; set; }
  }

  /// <summary>
  /// A straight line across the chart at a value of the X (vertical) or Y (horizontal) axis.
  /// </summary>
  public class TrendLine : FrameworkElement
  {
    public TrendLine()
    {
      this.LineThickness = 1;
    }

    public Orientation Orientation { get; set; }

    public double Value { get; set; }

    public Brush LineColor { get; set; }

    public double LineThickness { get; set; }

    public LineStyles LineStyle { get; set; }
  }
}
