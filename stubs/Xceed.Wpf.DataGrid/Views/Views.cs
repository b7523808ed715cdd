// Stand-in for Xceed DataGrid for WPF: the views (ViewBase, TableView, TableflowView), written from this program's calls.
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// (In the grid's namespace, so that StatCell, which also imports System.Windows.Controls, names it
  /// without ambiguity.) How a grid lays out its rows. The stand-in's views share one layout (a header row, the rows,
  /// the fixed footers); they carry the properties the program sets.
  /// </summary>
  public abstract class ViewBase : DependencyObject
  {
    protected ViewBase()
    {
      m_fixedHeaders = new ObservableCollection<DataTemplate>();
      m_fixedFooters = new ObservableCollection<DataTemplate>();
    }

    /// <summary>
    /// Gets the templates shown above the rows.
    /// </summary>
    public ObservableCollection<DataTemplate> FixedHeaders
    {
      get { return m_fixedHeaders; }
    }

    /// <summary>
    /// Gets the templates shown below the rows (for example an "add" button).
    /// </summary>
    public ObservableCollection<DataTemplate> FixedFooters
    {
      get { return m_fixedFooters; }
    }

    /// <summary>
    /// Gets the style key an element of <paramref name="type"/> uses in this view.
    /// </summary>
    protected internal virtual object GetDefaultStyleKey( Type type )
    {
      return type;
    }

    private readonly ObservableCollection<DataTemplate> m_fixedHeaders;
    private readonly ObservableCollection<DataTemplate> m_fixedFooters;
  }
}

namespace Xceed.Wpf.DataGrid.Views
{

  /// <summary>
  /// A view with row virtualization options.
  /// </summary>
  public abstract class UIViewBase : ViewBase
  {
  }

  /// <summary>
  /// The table layout: one line per item, one column per field.
  /// </summary>
  public class TableView : UIViewBase
  {
  }

  /// <summary>
  /// The table layout with animated column moves.
  /// </summary>
  public class TableflowView : TableView
  {
    public static readonly DependencyProperty FixedColumnCountProperty = DependencyProperty.Register( "FixedColumnCount", typeof( int ), typeof( TableflowView ), new PropertyMetadata( 0 ) );

    public static readonly DependencyProperty ShowFixedColumnSplitterProperty = DependencyProperty.Register( "ShowFixedColumnSplitter", typeof( bool ), typeof( TableflowView ), new PropertyMetadata( true ) );

    /// <summary>
    /// Gets or sets whether the line after the fixed columns is shown.
    /// </summary>
    public bool ShowFixedColumnSplitter
    {
      get { return ( bool )this.GetValue( TableflowView.ShowFixedColumnSplitterProperty ); }
      set { this.SetValue( TableflowView.ShowFixedColumnSplitterProperty, value ); }
    }

    /// <summary>
    /// Gets or sets how many leading columns stay in place when scrolling.
    /// </summary>
    public int FixedColumnCount
    {
      get { return ( int )this.GetValue( TableflowView.FixedColumnCountProperty ); }
      set { this.SetValue( TableflowView.FixedColumnCountProperty, value ); }
    }

    public static readonly DependencyProperty IsBeingDraggedAnimatedProperty = DependencyProperty.RegisterAttached( "IsBeingDraggedAnimated", typeof( bool ), typeof( TableflowView ), new PropertyMetadata( false ) );

    /// <summary>
    /// Gets whether the column is being dragged with animation.
    /// </summary>
    public static bool GetIsBeingDraggedAnimated( DependencyObject obj )
    {
      return ( bool )obj.GetValue( TableflowView.IsBeingDraggedAnimatedProperty );
    }

    internal static void SetIsBeingDraggedAnimated( DependencyObject obj, bool value )
    {
      obj.SetValue( TableflowView.IsBeingDraggedAnimatedProperty, value );
    }
  }
}
