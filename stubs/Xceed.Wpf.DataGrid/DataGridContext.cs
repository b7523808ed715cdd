// Stand-in for Xceed DataGrid for WPF: the context of a grid's items (columns, selection, current item, groups), written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.DataGrid.Export;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// What a grid knows about its items: the columns and the visible ones, the current item and
  /// column, the selected items and cells, the groups and the statistics' formats.
  /// </summary>
  public class DataGridContext : INotifyPropertyChanged
  {
    internal DataGridContext( DataGridControl dataGridControl )
    {
      m_dataGridControl = dataGridControl;
      m_columns = new ColumnCollection( dataGridControl );
      m_visibleColumns = new ObservableCollection<ColumnBase>();
      m_readOnlyVisibleColumns = new ReadOnlyObservableCollection<ColumnBase>( m_visibleColumns );
      m_selectedCellRanges = new SelectionCellRangeCollection();
      m_selectedCellRanges.CollectionChanged += this.OnSelectedCellRangesChanged;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public DataGridControl DataGridControl
    {
      get { return m_dataGridControl; }
    }

    /// <summary>
    /// Gets the items as the grid shows them (sorted, filtered, grouped).
    /// </summary>
    public CollectionView Items
    {
      get { return m_dataGridControl.Items; }
    }

    public ColumnCollection Columns
    {
      get { return m_columns; }
    }

    /// <summary>
    /// Gets the visible columns, by VisiblePosition then position in <see cref="Columns"/>.
    /// </summary>
    public ReadOnlyObservableCollection<ColumnBase> VisibleColumns
    {
      get { return m_readOnlyVisibleColumns; }
    }

    public object CurrentItem
    {
      get { return m_dataGridControl.CurrentItem; }
      set { m_dataGridControl.CurrentItem = value; }
    }

    public ColumnBase CurrentColumn
    {
      get { return m_dataGridControl.CurrentColumn; }
      set { m_dataGridControl.CurrentColumn = value; }
    }

    /// <summary>
    /// Gets the selected items, in item order.
    /// </summary>
    public IList SelectedItems
    {
      get { return m_selectedItemsStore.Entries.Select( entry => entry.Value ).ToList(); }
    }

    public SelectionCellRangeCollection SelectedCellRanges
    {
      get { return m_selectedCellRanges; }
    }

    /// <summary>
    /// Gets the formats of the statistics shown by this context's stat cells.
    /// </summary>
    public StatCellConfigurationCollection StatCellConfigurations
    {
      get { return m_statCellConfigurations; }
    }

    internal SelectedItemsStorage SelectedItemsStore
    {
      get { return m_selectedItemsStore; }
    }

    internal ItemContainerGenerator CustomItemContainerGenerator
    {
      get { return m_dataGridControl.ItemContainerGenerator; }
    }

    /// <summary>
    /// Gets the row of <paramref name="item"/>, when it is generated.
    /// </summary>
    public DependencyObject GetContainerFromItem( object item )
    {
      return m_dataGridControl.GetContainerFromItem( item );
    }

    /// <summary>
    /// Gets the innermost group holding <paramref name="item"/>, or null when the items are not grouped.
    /// </summary>
    public Group GetGroupFromItem( object item )
    {
      ReadOnlyObservableCollection<object> groups = this.Items.Groups;

      if( groups == null )
        return null;

      CollectionViewGroup found = DataGridContext.FindGroup( groups.OfType<CollectionViewGroup>(), item );

      if( found == null )
        return null;

      Group group;

      if( !m_groups.TryGetValue( found, out group ) )
      {
        group = new Group( this, found );
        m_groups.Add( found, group );
      }

      return group;
    }

    /// <summary>
    /// Commits the edits of every row.
    /// </summary>
    public void EndEdit()
    {
      foreach( Row row in m_dataGridControl.GetRows() )
      {
        row.EndEdit();
      }
    }

    /// <summary>
    /// Cancels the edits of every row.
    /// </summary>
    public void CancelEdit()
    {
      foreach( Row row in m_dataGridControl.GetRows() )
      {
        row.CancelEdit();
      }
    }

    /// <summary>
    /// Sorts the items on the column's field: ascending first, then descending, then unsorted.
    /// </summary>
    internal void ToggleSort( ColumnBase column )
    {
      SortDescriptionCollection sorts = this.Items.SortDescriptions;
      SortDescription existing = sorts.FirstOrDefault( sort => sort.PropertyName == column.FieldName );
      bool wasSorted = sorts.Any( sort => sort.PropertyName == column.FieldName );

      sorts.Clear();

      if( !wasSorted )
        sorts.Add( new SortDescription( column.FieldName, ListSortDirection.Ascending ) );
      else if( existing.Direction == ListSortDirection.Ascending )
        sorts.Add( new SortDescription( column.FieldName, ListSortDirection.Descending ) );
    }

    /// <summary>
    /// Creates one column per public property of the items.
    /// </summary>
    internal void CreateColumns( IEnumerable source )
    {
      PropertyDescriptorCollection properties = null;
      ITypedList typedList = source as ITypedList;

      if( typedList != null )
      {
        properties = typedList.GetItemProperties( null );
      }
      else if( source != null )
      {
        object first = source.Cast<object>().FirstOrDefault();

        if( first != null )
          properties = TypeDescriptor.GetProperties( first );
      }

      if( properties == null )
        return;

      foreach( PropertyDescriptor property in properties )
      {
        if( property.IsBrowsable )
        {
          m_columns.Add( new Column { FieldName = property.Name, Title = property.DisplayName, ReadOnly = property.IsReadOnly } );
        }
      }
    }

    internal void RefreshVisibleColumns()
    {
      List<ColumnBase> visible = m_columns
        .Select( ( column, index ) => new { column, index } )
        .Where( entry => entry.column.Visible )
        .OrderBy( entry => entry.column.VisiblePosition )
        .ThenBy( entry => entry.index )
        .Select( entry => entry.column )
        .ToList();

      if( visible.SequenceEqual( m_visibleColumns ) )
        return;

      m_visibleColumns.Clear();

      foreach( ColumnBase column in visible )
      {
        m_visibleColumns.Add( column );
      }
    }

    /// <summary>
    /// Gives each visible column its ActualWidth: pixels as given, Auto as a default width, and
    /// the rest of <paramref name="availableWidth"/> shared among the star columns.
    /// </summary>
    internal void UpdateColumnWidths( double availableWidth )
    {
      const double AutoWidth = 100d;
      double fixedWidth = 0d;
      double stars = 0d;

      foreach( ColumnBase column in m_visibleColumns )
      {
        ColumnWidth width = column.Width;

        if( width.UnitType == ColumnWidthUnitType.Star )
        {
          stars += width.Value;
        }
        else
        {
          double actual = ( width.UnitType == ColumnWidthUnitType.Auto ) ? AutoWidth : width.Value;
          column.ActualWidth = Math.Min( Math.Max( actual, column.MinWidth ), column.MaxWidth );
          fixedWidth += column.ActualWidth;
        }
      }

      double remaining = Math.Max( 0d, ( double.IsNaN( availableWidth ) ? 0d : availableWidth ) - fixedWidth - 4d );

      foreach( ColumnBase column in m_visibleColumns.Where( c => c.Width.UnitType == ColumnWidthUnitType.Star ) )
      {
        double share = ( stars > 0d ) ? remaining * column.Width.Value / stars : 0d;
        column.ActualWidth = Math.Min( Math.Max( Math.Max( share, 30d ), column.MinWidth ), column.MaxWidth );
      }
    }

    /// <summary>
    /// Shows the selection on the generated rows and cells.
    /// </summary>
    internal void RefreshSelectionVisuals( Row row )
    {
      int itemIndex = this.Items.IndexOf( row.DataContext );
      bool rowSelected = ( row is DataRow ) && m_selectedItemsStore.Contains( itemIndex );
      row.IsSelected = rowSelected;

      foreach( Cell cell in row.Cells )
      {
        int columnIndex = ( cell.ParentColumn == null ) ? -1 : cell.ParentColumn.Index;
        cell.IsSelected = ( row is DataRow ) && ( rowSelected || m_selectedCellRanges.Contains( itemIndex, columnIndex ) );
        cell.IsCurrent = ( row is DataRow ) && object.Equals( row.DataContext, this.CurrentItem ) && ( cell.ParentColumn == this.CurrentColumn );
      }
    }

    internal void OnSelectionStoreChanged( bool synchronizeCurrent )
    {
      foreach( Row row in m_dataGridControl.GetRows() )
      {
        this.RefreshSelectionVisuals( row );
      }

      this.OnPropertyChanged( "SelectedItems" );
    }

    internal void OnCurrentChanged()
    {
      this.OnPropertyChanged( "CurrentItem" );
      this.OnPropertyChanged( "CurrentColumn" );
    }

    /// <summary>
    /// Runs the exporters on the selection: the selected items over the visible columns, or the
    /// bounding block of the selected cells (cells outside the selection left empty).
    /// </summary>
    internal DataObject ExportSelection( IDictionary<string, ClipboardExporterBase> exporters )
    {
      List<ColumnBase> columns;
      List<KeyValuePair<object, IList<object>>> rows = new List<KeyValuePair<object, IList<object>>>();

      if( m_selectedCellRanges.Count > 0 )
      {
        int firstItem = m_selectedCellRanges.Min( r => Math.Min( r.ItemRange.StartIndex, r.ItemRange.EndIndex ) );
        int lastItem = m_selectedCellRanges.Max( r => Math.Max( r.ItemRange.StartIndex, r.ItemRange.EndIndex ) );
        int firstColumn = m_selectedCellRanges.Min( r => Math.Min( r.ColumnRange.StartIndex, r.ColumnRange.EndIndex ) );
        int lastColumn = m_selectedCellRanges.Max( r => Math.Max( r.ColumnRange.StartIndex, r.ColumnRange.EndIndex ) );

        columns = m_columns.Where( c => ( c.Index >= firstColumn ) && ( c.Index <= lastColumn ) && c.Visible ).ToList();

        for( int itemIndex = firstItem; itemIndex <= lastItem; itemIndex++ )
        {
          object item = this.Items.GetItemAt( itemIndex );
          int index = itemIndex;
          rows.Add( new KeyValuePair<object, IList<object>>( item, columns.Select( c => m_selectedCellRanges.Contains( index, c.Index ) ? DataGridContext.GetFieldValue( item, c ) : null ).ToList() ) );
        }
      }
      else if( m_selectedItemsStore.Count > 0 )
      {
        columns = m_visibleColumns.ToList();

        foreach( KeyValuePair<int, object> entry in m_selectedItemsStore.Entries )
        {
          rows.Add( new KeyValuePair<object, IList<object>>( entry.Value, columns.Select( c => DataGridContext.GetFieldValue( entry.Value, c ) ).ToList() ) );
        }
      }
      else
      {
        return null;
      }

      DataObject dataObject = new DataObject();

      foreach( KeyValuePair<string, ClipboardExporterBase> exporter in exporters )
      {
        object data = exporter.Value.Export( columns, rows );

        if( data != null )
          dataObject.SetData( exporter.Key, data );
      }

      return dataObject;
    }

    /// <summary>
    /// Reads the value of the column's field (a dotted path) on <paramref name="item"/>, through
    /// the column's DisplayedValueConverter when it has one.
    /// </summary>
    internal static object GetFieldValue( object item, ColumnBase column )
    {
      object value = item;

      if( !string.IsNullOrEmpty( column.FieldName ) && ( column.FieldName != "." ) )
      {
        foreach( string part in column.FieldName.Split( '.' ) )
        {
          if( value == null )
            break;

          PropertyDescriptor property = TypeDescriptor.GetProperties( value ).Find( part, false );
          value = ( property == null ) ? null : property.GetValue( value );
        }
      }

      if( column.DisplayedValueConverter != null )
      {
        value = column.DisplayedValueConverter.Convert( value, typeof( object ), column.DisplayedValueConverterParameter, System.Globalization.CultureInfo.CurrentCulture );
      }

      return value;
    }

    protected virtual void OnPropertyChanged( string propertyName )
    {
      PropertyChangedEventHandler handler = this.PropertyChanged;

      if( handler != null )
      {
        handler( this, new PropertyChangedEventArgs( propertyName ) );
      }
    }

    private void OnSelectedCellRangesChanged( object sender, NotifyCollectionChangedEventArgs e )
    {
      this.OnSelectionStoreChanged( false );
      m_dataGridControl.RaiseSelectionChanged( new SelectionInfo( this, new List<object>(), new List<object>() ) );
    }

    private static CollectionViewGroup FindGroup( IEnumerable<CollectionViewGroup> groups, object item )
    {
      foreach( CollectionViewGroup group in groups )
      {
        if( group.IsBottomLevel )
        {
          if( group.Items.Contains( item ) )
            return group;
        }
        else
        {
          CollectionViewGroup found = DataGridContext.FindGroup( group.Items.OfType<CollectionViewGroup>(), item );

          if( found != null )
            return found;
        }
      }

      return null;
    }

    private readonly DataGridControl m_dataGridControl;
    private readonly ColumnCollection m_columns;
    private readonly ObservableCollection<ColumnBase> m_visibleColumns;
    private readonly ReadOnlyObservableCollection<ColumnBase> m_readOnlyVisibleColumns;
    private readonly SelectionCellRangeCollection m_selectedCellRanges;
    private readonly SelectedItemsStorage m_selectedItemsStore = new SelectedItemsStorage();
    private readonly StatCellConfigurationCollection m_statCellConfigurations = new StatCellConfigurationCollection();
    private readonly Dictionary<CollectionViewGroup, Group> m_groups = new Dictionary<CollectionViewGroup, Group>();
  }
}
