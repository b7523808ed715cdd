// Stand-in for Xceed DataGrid for WPF: the columns (ColumnBase, Column, UnboundColumn, their collection and width), written from this program's calls.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// A column of the grid: which field of the items it shows (<see cref="FieldName"/>), its title,
  /// templates, editor, width and whether it can be edited or sorted.
  /// </summary>
  public abstract class ColumnBase : DependencyObject, INotifyPropertyChanged
  {
    public static readonly DependencyProperty FieldNameProperty = DependencyProperty.Register( "FieldName", typeof( string ), typeof( ColumnBase ), new PropertyMetadata( null, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register( "Title", typeof( object ), typeof( ColumnBase ), new PropertyMetadata( null, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty TitleTemplateProperty = DependencyProperty.Register( "TitleTemplate", typeof( DataTemplate ), typeof( ColumnBase ), new PropertyMetadata( null, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty CellContentTemplateProperty = DependencyProperty.Register( "CellContentTemplate", typeof( DataTemplate ), typeof( ColumnBase ), new PropertyMetadata( null, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty CellContentTemplateSelectorProperty = DependencyProperty.Register( "CellContentTemplateSelector", typeof( DataTemplateSelector ), typeof( ColumnBase ), new PropertyMetadata( null, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty CellEditorProperty = DependencyProperty.Register( "CellEditor", typeof( CellEditor ), typeof( ColumnBase ), new PropertyMetadata( null, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register( "ReadOnly", typeof( bool ), typeof( ColumnBase ), new PropertyMetadata( false, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty AllowSortProperty = DependencyProperty.Register( "AllowSort", typeof( bool ), typeof( ColumnBase ), new PropertyMetadata( true, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty WidthProperty = DependencyProperty.Register( "Width", typeof( ColumnWidth ), typeof( ColumnBase ), new PropertyMetadata( new ColumnWidth( 125d ), ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register( "MinWidth", typeof( double ), typeof( ColumnBase ), new PropertyMetadata( 0d, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.Register( "MaxWidth", typeof( double ), typeof( ColumnBase ), new PropertyMetadata( double.PositiveInfinity, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty ActualWidthProperty = DependencyProperty.Register( "ActualWidth", typeof( double ), typeof( ColumnBase ), new PropertyMetadata( 125d, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register( "Visible", typeof( bool ), typeof( ColumnBase ), new PropertyMetadata( true, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty VisiblePositionProperty = DependencyProperty.Register( "VisiblePosition", typeof( int ), typeof( ColumnBase ), new PropertyMetadata( int.MaxValue, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty DisplayedValueConverterProperty = DependencyProperty.Register( "DisplayedValueConverter", typeof( IValueConverter ), typeof( ColumnBase ), new PropertyMetadata( null, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty DisplayedValueConverterParameterProperty = DependencyProperty.Register( "DisplayedValueConverterParameter", typeof( object ), typeof( ColumnBase ), new PropertyMetadata( null, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty CellVerticalContentAlignmentProperty = DependencyProperty.Register( "CellVerticalContentAlignment", typeof( VerticalAlignment ), typeof( ColumnBase ), new PropertyMetadata( VerticalAlignment.Center, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty DisplayedValueConverterCultureProperty = DependencyProperty.Register( "DisplayedValueConverterCulture", typeof( CultureInfo ), typeof( ColumnBase ), new PropertyMetadata( null, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty CellEditorDisplayConditionsProperty = DependencyProperty.Register( "CellEditorDisplayConditions", typeof( CellEditorDisplayConditions ), typeof( ColumnBase ), new PropertyMetadata( CellEditorDisplayConditions.None, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty ShowEditMarkerProperty = DependencyProperty.Register( "ShowEditMarker", typeof( bool ), typeof( ColumnBase ), new PropertyMetadata( true, ColumnBase.OnAnyPropertyChanged ) );
    public static readonly DependencyProperty CellHorizontalContentAlignmentProperty = DependencyProperty.Register( "CellHorizontalContentAlignment", typeof( HorizontalAlignment ), typeof( ColumnBase ), new PropertyMetadata( HorizontalAlignment.Stretch, ColumnBase.OnAnyPropertyChanged ) );

    protected ColumnBase()
    {
    }

    protected ColumnBase( string fieldName, object title )
    {
      this.FieldName = fieldName;
      this.Title = title;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public string FieldName
    {
      get { return ( string )this.GetValue( ColumnBase.FieldNameProperty ); }
      set { this.SetValue( ColumnBase.FieldNameProperty, value ); }
    }

    public object Title
    {
      get { return this.GetValue( ColumnBase.TitleProperty ); }
      set { this.SetValue( ColumnBase.TitleProperty, value ); }
    }

    public DataTemplate TitleTemplate
    {
      get { return ( DataTemplate )this.GetValue( ColumnBase.TitleTemplateProperty ); }
      set { this.SetValue( ColumnBase.TitleTemplateProperty, value ); }
    }

    public DataTemplate CellContentTemplate
    {
      get { return ( DataTemplate )this.GetValue( ColumnBase.CellContentTemplateProperty ); }
      set { this.SetValue( ColumnBase.CellContentTemplateProperty, value ); }
    }

    public DataTemplateSelector CellContentTemplateSelector
    {
      get { return ( DataTemplateSelector )this.GetValue( ColumnBase.CellContentTemplateSelectorProperty ); }
      set { this.SetValue( ColumnBase.CellContentTemplateSelectorProperty, value ); }
    }

    public CellEditor CellEditor
    {
      get { return ( CellEditor )this.GetValue( ColumnBase.CellEditorProperty ); }
      set { this.SetValue( ColumnBase.CellEditorProperty, value ); }
    }

    public bool ReadOnly
    {
      get { return ( bool )this.GetValue( ColumnBase.ReadOnlyProperty ); }
      set { this.SetValue( ColumnBase.ReadOnlyProperty, value ); }
    }

    public bool AllowSort
    {
      get { return ( bool )this.GetValue( ColumnBase.AllowSortProperty ); }
      set { this.SetValue( ColumnBase.AllowSortProperty, value ); }
    }

    public ColumnWidth Width
    {
      get { return ( ColumnWidth )this.GetValue( ColumnBase.WidthProperty ); }
      set { this.SetValue( ColumnBase.WidthProperty, value ); }
    }

    public double MinWidth
    {
      get { return ( double )this.GetValue( ColumnBase.MinWidthProperty ); }
      set { this.SetValue( ColumnBase.MinWidthProperty, value ); }
    }

    public double MaxWidth
    {
      get { return ( double )this.GetValue( ColumnBase.MaxWidthProperty ); }
      set { this.SetValue( ColumnBase.MaxWidthProperty, value ); }
    }

    /// <summary>
    /// Gets the width the cells of this column get, computed by the grid from <see cref="Width"/>.
    /// </summary>
    public double ActualWidth
    {
      get { return ( double )this.GetValue( ColumnBase.ActualWidthProperty ); }
      internal set { this.SetValue( ColumnBase.ActualWidthProperty, value ); }
    }

    public bool Visible
    {
      get { return ( bool )this.GetValue( ColumnBase.VisibleProperty ); }
      set { this.SetValue( ColumnBase.VisibleProperty, value ); }
    }

    public int VisiblePosition
    {
      get { return ( int )this.GetValue( ColumnBase.VisiblePositionProperty ); }
      set { this.SetValue( ColumnBase.VisiblePositionProperty, value ); }
    }

    public IValueConverter DisplayedValueConverter
    {
      get { return ( IValueConverter )this.GetValue( ColumnBase.DisplayedValueConverterProperty ); }
      set { this.SetValue( ColumnBase.DisplayedValueConverterProperty, value ); }
    }

    public object DisplayedValueConverterParameter
    {
      get { return this.GetValue( ColumnBase.DisplayedValueConverterParameterProperty ); }
      set { this.SetValue( ColumnBase.DisplayedValueConverterParameterProperty, value ); }
    }

    public HorizontalAlignment CellHorizontalContentAlignment
    {
      get { return ( HorizontalAlignment )this.GetValue( ColumnBase.CellHorizontalContentAlignmentProperty ); }
      set { this.SetValue( ColumnBase.CellHorizontalContentAlignmentProperty, value ); }
    }

    public VerticalAlignment CellVerticalContentAlignment
    {
      get { return ( VerticalAlignment )this.GetValue( ColumnBase.CellVerticalContentAlignmentProperty ); }
      set { this.SetValue( ColumnBase.CellVerticalContentAlignmentProperty, value ); }
    }

    /// <summary>
    /// Gets or sets the culture given to the DisplayedValueConverter (null: the current culture).
    /// </summary>
    public CultureInfo DisplayedValueConverterCulture
    {
      get { return ( CultureInfo )this.GetValue( ColumnBase.DisplayedValueConverterCultureProperty ); }
      set { this.SetValue( ColumnBase.DisplayedValueConverterCultureProperty, value ); }
    }

    /// <summary>
    /// Gets or sets when the cells show their editor without being edited (Always: all the time).
    /// </summary>
    public CellEditorDisplayConditions CellEditorDisplayConditions
    {
      get { return ( CellEditorDisplayConditions )this.GetValue( ColumnBase.CellEditorDisplayConditionsProperty ); }
      set { this.SetValue( ColumnBase.CellEditorDisplayConditionsProperty, value ); }
    }

    /// <summary>
    /// Gets or sets whether an edited cell is marked.
    /// </summary>
    public bool ShowEditMarker
    {
      get { return ( bool )this.GetValue( ColumnBase.ShowEditMarkerProperty ); }
      set { this.SetValue( ColumnBase.ShowEditMarkerProperty, value ); }
    }

    /// <summary>
    /// Gets the position of the column in its grid's <see cref="DataGridControl.Columns"/>, or -1.
    /// </summary>
    public int Index
    {
      get
      {
        return ( m_containingCollection == null ) ? -1 : m_containingCollection.IndexOf( this );
      }
    }

    /// <summary>
    /// Gets the grid whose columns hold this column.
    /// </summary>
    public DataGridControl DataGridControl
    {
      get
      {
        return ( m_containingCollection == null ) ? null : m_containingCollection.DataGridControl;
      }
    }

    /// <summary>
    /// Gets or sets the column that spans this one in a merged header, if any.
    /// </summary>
    public MergedColumn ParentMergedColumn { get; set; }

    internal ColumnCollection ContainingCollection
    {
      get { return m_containingCollection; }
      set { m_containingCollection = value; }
    }

    /// <summary>
    /// Creates the cell this column puts in a data row.
    /// </summary>
    protected internal virtual Cell CreateDataCell()
    {
      return new DataCell();
    }

    protected virtual void OnPropertyChanged( string propertyName )
    {
      PropertyChangedEventHandler handler = this.PropertyChanged;

      if( handler != null )
      {
        handler( this, new PropertyChangedEventArgs( propertyName ) );
      }
    }

    private static void OnAnyPropertyChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
    {
      ColumnBase column = ( ColumnBase )sender;
      column.OnPropertyChanged( e.Property.Name );

      if( ( column.m_containingCollection != null )
        && ( ( e.Property == ColumnBase.VisibleProperty ) || ( e.Property == ColumnBase.VisiblePositionProperty ) || ( e.Property == ColumnBase.WidthProperty ) ) )
      {
        column.m_containingCollection.OnLayoutChanged();
      }
    }

    private ColumnCollection m_containingCollection;
  }

  /// <summary>
  /// The usual column, bound to the field named by <see cref="ColumnBase.FieldName"/>.
  /// </summary>
  public class Column : ColumnBase
  {
    public Column()
    {
    }

    public Column( string fieldName, object title, BindingBase displayMemberBinding )
      : base( fieldName, title )
    {
      this.DisplayMemberBinding = displayMemberBinding;
    }

    /// <summary>
    /// Gets or sets the binding that reads the cell value from the item; when null, the cell binds
    /// to <see cref="DisplayMemberBindingInfo"/>, else to <see cref="ColumnBase.FieldName"/>.
    /// </summary>
    public BindingBase DisplayMemberBinding { get; set; }

    /// <summary>
    /// Gets or sets the path and options of the binding to the item's value.
    /// </summary>
    public DataGridBindingInfo DisplayMemberBindingInfo { get; set; }
  }

  /// <summary>
  /// A column bound to no field of the items: its cells hold their row, shown through
  /// <see cref="ColumnBase.CellContentTemplate"/>; <see cref="ColumnBase.FieldName"/> only names the column.
  /// </summary>
  public class UnboundColumn : ColumnBase
  {
    protected internal override Cell CreateDataCell()
    {
      return new UnboundDataCell();
    }
  }

  /// <summary>
  /// The path and options of a cell's binding to its item.
  /// </summary>
  public class DataGridBindingInfo
  {
    public PropertyPath Path { get; set; }

    public bool ReadOnly { get; set; }

    public IValueConverter Converter { get; set; }

    public object ConverterParameter { get; set; }

    public CultureInfo ConverterCulture { get; set; }

    /// <summary>
    /// Builds the binding of a cell to <paramref name="item"/>.
    /// </summary>
    internal Binding CreateBinding( object item, bool readOnly )
    {
      return new Binding
      {
        Path = this.Path ?? new PropertyPath( "." ),
        Source = item,
        Converter = this.Converter,
        ConverterParameter = this.ConverterParameter,
        ConverterCulture = this.ConverterCulture,
        Mode = ( this.ReadOnly || readOnly ) ? BindingMode.OneWay : BindingMode.TwoWay,
        UpdateSourceTrigger = UpdateSourceTrigger.Explicit
      };
    }
  }

  /// <summary>
  /// When cells show their editor without being edited.
  /// </summary>
  [Flags]
  public enum CellEditorDisplayConditions
  {
    None = 0,
    RowIsBeingEdited = 1,
    MouseOverCell = 2,
    MouseOverRow = 4,
    RowIsCurrent = 8,
    CellIsCurrent = 16,
    Always = 32
  }

  /// <summary>
  /// A header column spanning the columns of <see cref="ChildColumns"/>.
  /// </summary>
  public class MergedColumn : ColumnBase
  {
    public MergedColumn()
    {
      m_childColumns = new ObservableCollection<ColumnBase>();
      m_childColumns.CollectionChanged += this.OnChildColumnsChanged;
    }

    /// <summary>
    /// Gets the columns under this header; each one's ParentMergedColumn is kept pointing here.
    /// </summary>
    public ObservableCollection<ColumnBase> ChildColumns
    {
      get { return m_childColumns; }
    }

    private void OnChildColumnsChanged( object sender, NotifyCollectionChangedEventArgs e )
    {
      if( e.OldItems != null )
      {
        foreach( ColumnBase column in e.OldItems )
        {
          if( column.ParentMergedColumn == this )
            column.ParentMergedColumn = null;
        }
      }

      if( e.NewItems != null )
      {
        foreach( ColumnBase column in e.NewItems )
        {
          column.ParentMergedColumn = this;
        }
      }
    }

    private readonly ObservableCollection<ColumnBase> m_childColumns;
  }

  /// <summary>
  /// A line of merged headers above the column headers.
  /// </summary>
  public class MergedHeader
  {
    public MergedHeader()
    {
      m_mergedColumns = new ObservableCollection<ColumnBase>();
    }

    /// <summary>
    /// Gets the merged columns of this header line.
    /// </summary>
    public ObservableCollection<ColumnBase> MergedColumns
    {
      get { return m_mergedColumns; }
    }

    private readonly ObservableCollection<ColumnBase> m_mergedColumns;
  }

  /// <summary>
  /// The columns of a grid, in order, reachable by index or by field name.
  /// </summary>
  public class ColumnCollection : ObservableCollection<ColumnBase>
  {
    internal ColumnCollection( DataGridControl dataGridControl )
    {
      m_dataGridControl = dataGridControl;
    }

    public ColumnBase this[ string fieldName ]
    {
      get
      {
        return this.FirstOrDefault( column => string.Equals( column.FieldName, fieldName, StringComparison.Ordinal ) );
      }
    }

    internal DataGridControl DataGridControl
    {
      get { return m_dataGridControl; }
    }

    internal event EventHandler LayoutChanged;

    internal void OnLayoutChanged()
    {
      EventHandler handler = this.LayoutChanged;

      if( handler != null )
      {
        handler( this, EventArgs.Empty );
      }
    }

    protected override void InsertItem( int index, ColumnBase item )
    {
      if( item == null )
        throw new ArgumentNullException( "item" );

      item.ContainingCollection = this;
      base.InsertItem( index, item );
    }

    protected override void SetItem( int index, ColumnBase item )
    {
      this[ index ].ContainingCollection = null;
      item.ContainingCollection = this;
      base.SetItem( index, item );
    }

    protected override void RemoveItem( int index )
    {
      this[ index ].ContainingCollection = null;
      base.RemoveItem( index );
    }

    protected override void ClearItems()
    {
      foreach( ColumnBase column in this )
      {
        column.ContainingCollection = null;
      }

      base.ClearItems();
    }

    protected override void OnCollectionChanged( NotifyCollectionChangedEventArgs e )
    {
      base.OnCollectionChanged( e );
      this.OnLayoutChanged();
    }

    private readonly DataGridControl m_dataGridControl;
  }

  /// <summary>
  /// How a column's width is given.
  /// </summary>
  public enum ColumnWidthUnitType
  {
    Pixel,
    Star,
    Auto
  }

  /// <summary>
  /// A column width: a number of pixels, a share of the remaining space ("*", "2*") or "Auto".
  /// </summary>
  [TypeConverter( typeof( ColumnWidthConverter ) )]
  public struct ColumnWidth : IEquatable<ColumnWidth>
  {
    public ColumnWidth( double pixels )
      : this( pixels, ColumnWidthUnitType.Pixel )
    {
    }

    public ColumnWidth( double value, ColumnWidthUnitType unitType )
    {
      m_value = value;
      m_unitType = unitType;
    }

    public double Value
    {
      get { return m_value; }
    }

    public ColumnWidthUnitType UnitType
    {
      get { return m_unitType; }
    }

    public static implicit operator ColumnWidth( double pixels )
    {
      return new ColumnWidth( pixels );
    }

    public bool Equals( ColumnWidth other )
    {
      return ( m_unitType == other.m_unitType ) && ( m_value == other.m_value );
    }

    public override bool Equals( object obj )
    {
      return ( obj is ColumnWidth ) && this.Equals( ( ColumnWidth )obj );
    }

    public override int GetHashCode()
    {
      return m_value.GetHashCode() ^ ( int )m_unitType;
    }

    public override string ToString()
    {
      switch( m_unitType )
      {
        case ColumnWidthUnitType.Auto:
          return "Auto";
        case ColumnWidthUnitType.Star:
          return ( m_value == 1d ) ? "*" : m_value.ToString( CultureInfo.InvariantCulture ) + "*";
        default:
          return m_value.ToString( CultureInfo.InvariantCulture );
      }
    }

    /// <summary>
    /// Reads "Auto", "*", "2.5*" or a number of pixels.
    /// </summary>
    public static ColumnWidth Parse( string text, CultureInfo culture )
    {
      string trimmed = ( text ?? string.Empty ).Trim();

      if( string.Equals( trimmed, "Auto", StringComparison.OrdinalIgnoreCase ) )
        return new ColumnWidth( 1d, ColumnWidthUnitType.Auto );

      if( trimmed.EndsWith( "*", StringComparison.Ordinal ) )
      {
        string factor = trimmed.Substring( 0, trimmed.Length - 1 );
        return new ColumnWidth( ( factor.Length == 0 ) ? 1d : double.Parse( factor, culture ?? CultureInfo.InvariantCulture ), ColumnWidthUnitType.Star );
      }

      return new ColumnWidth( double.Parse( trimmed, culture ?? CultureInfo.InvariantCulture ) );
    }

    private readonly double m_value;
    private readonly ColumnWidthUnitType m_unitType;
  }

  /// <summary>
  /// Converts text and numbers to <see cref="ColumnWidth"/>, for XAML.
  /// </summary>
  public class ColumnWidthConverter : TypeConverter
  {
    public override bool CanConvertFrom( ITypeDescriptorContext context, Type sourceType )
    {
      return ( sourceType == typeof( string ) ) || ( sourceType == typeof( double ) ) || ( sourceType == typeof( int ) ) || base.CanConvertFrom( context, sourceType );
    }

    public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
    {
      return ( destinationType == typeof( string ) ) || base.CanConvertTo( context, destinationType );
    }

    public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
    {
      string text = value as string;

      if( text != null )
        return ColumnWidth.Parse( text, CultureInfo.InvariantCulture );

      if( ( value is double ) || ( value is int ) )
        return new ColumnWidth( Convert.ToDouble( value, CultureInfo.InvariantCulture ) );

      return base.ConvertFrom( context, culture, value );
    }

    public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
    {
      if( ( destinationType == typeof( string ) ) && ( value is ColumnWidth ) )
        return value.ToString();

      return base.ConvertTo( context, culture, value, destinationType );
    }
  }
}
