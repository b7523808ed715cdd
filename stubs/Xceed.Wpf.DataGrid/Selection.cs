// Stand-in for Xceed DataGrid for WPF: the selection (ranges, selection changes and their event), written from this program's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// How many items can be selected.
  /// </summary>
  public enum DataGridSelectionMode
  {
    Single,
    Multiple,
    Extended
  }

  /// <summary>
  /// What a click selects: the whole row or the cell.
  /// </summary>
  public enum SelectionUnit
  {
    Row,
    Cell
  }

  /// <summary>
  /// A range of indexes, in either direction (StartIndex may be greater than EndIndex).
  /// </summary>
  public struct SelectionRange : IEquatable<SelectionRange>
  {
    public SelectionRange( int index )
      : this( index, index )
    {
    }

    public SelectionRange( int startIndex, int endIndex )
    {
      m_startIndex = startIndex;
      m_endIndex = endIndex;
    }

    public int StartIndex
    {
      get { return m_startIndex; }
    }

    public int EndIndex
    {
      get { return m_endIndex; }
    }

    public int Length
    {
      get { return Math.Abs( m_endIndex - m_startIndex ) + 1; }
    }

    public bool Contains( int index )
    {
      return ( index >= Math.Min( m_startIndex, m_endIndex ) ) && ( index <= Math.Max( m_startIndex, m_endIndex ) );
    }

    public bool Equals( SelectionRange other )
    {
      return ( m_startIndex == other.m_startIndex ) && ( m_endIndex == other.m_endIndex );
    }

    public override bool Equals( object obj )
    {
      return ( obj is SelectionRange ) && this.Equals( ( SelectionRange )obj );
    }

    public override int GetHashCode()
    {
      return ( m_startIndex * 397 ) ^ m_endIndex;
    }

    private readonly int m_startIndex;
    private readonly int m_endIndex;
  }

  /// <summary>
  /// A block of selected cells: a range of items by a range of columns.
  /// </summary>
  public struct SelectionCellRange : IEquatable<SelectionCellRange>
  {
    public SelectionCellRange( int itemIndex, int columnIndex )
      : this( new SelectionRange( itemIndex ), new SelectionRange( columnIndex ) )
    {
    }

    public SelectionCellRange( int itemStartIndex, int columnStartIndex, int itemEndIndex, int columnEndIndex )
      : this( new SelectionRange( itemStartIndex, itemEndIndex ), new SelectionRange( columnStartIndex, columnEndIndex ) )
    {
    }

    public SelectionCellRange( SelectionRange itemRange, SelectionRange columnRange )
    {
      m_itemRange = itemRange;
      m_columnRange = columnRange;
    }

    public SelectionRange ItemRange
    {
      get { return m_itemRange; }
    }

    public SelectionRange ColumnRange
    {
      get { return m_columnRange; }
    }

    public bool Contains( int itemIndex, int columnIndex )
    {
      return m_itemRange.Contains( itemIndex ) && m_columnRange.Contains( columnIndex );
    }

    public bool Equals( SelectionCellRange other )
    {
      return m_itemRange.Equals( other.m_itemRange ) && m_columnRange.Equals( other.m_columnRange );
    }

    public override bool Equals( object obj )
    {
      return ( obj is SelectionCellRange ) && this.Equals( ( SelectionCellRange )obj );
    }

    public override int GetHashCode()
    {
      return m_itemRange.GetHashCode() ^ ( m_columnRange.GetHashCode() * 31 );
    }

    private readonly SelectionRange m_itemRange;
    private readonly SelectionRange m_columnRange;
  }

  /// <summary>
  /// An item index with its item, as handed to the selection changer.
  /// </summary>
  internal struct SelectionRangeWithItems
  {
    public SelectionRangeWithItems( int itemIndex, object item )
    {
      this.Range = new SelectionRange( itemIndex );
      this.Item = item;
    }

    public SelectionRange Range;
    public object Item;
  }

  /// <summary>
  /// The selected cell blocks of a grid; changing it updates the cells and raises SelectionChanged.
  /// </summary>
  public class SelectionCellRangeCollection : ObservableCollection<SelectionCellRange>
  {
    internal SelectionCellRangeCollection()
    {
    }

    public bool Contains( int itemIndex, int columnIndex )
    {
      return this.Any( range => range.Contains( itemIndex, columnIndex ) );
    }
  }

  /// <summary>
  /// The indexes of the selected items of a context.
  /// </summary>
  internal class SelectedItemsStorage
  {
    public bool Contains( int itemIndex )
    {
      return m_items.ContainsKey( itemIndex );
    }

    public int Count
    {
      get { return m_items.Count; }
    }

    public IEnumerable<KeyValuePair<int, object>> Entries
    {
      get { return m_items.OrderBy( entry => entry.Key ); }
    }

    public bool Add( int itemIndex, object item )
    {
      if( m_items.ContainsKey( itemIndex ) )
        return false;

      m_items.Add( itemIndex, item );
      return true;
    }

    public bool Remove( int itemIndex )
    {
      return m_items.Remove( itemIndex );
    }

    public void Clear()
    {
      m_items.Clear();
    }

    private readonly Dictionary<int, object> m_items = new Dictionary<int, object>();
  }

  /// <summary>
  /// Groups selection changes between Begin and End and raises one SelectionChanged for them.
  /// </summary>
  internal class SelectionChangerManager
  {
    public SelectionChangerManager( DataGridControl dataGridControl )
    {
      m_dataGridControl = dataGridControl;
    }

    public void Begin()
    {
      m_depth++;
    }

    public void SelectJustThisItem( DataGridContext dataGridContext, int itemIndex, object item )
    {
      foreach( KeyValuePair<int, object> entry in dataGridContext.SelectedItemsStore.Entries.ToList() )
      {
        if( entry.Key != itemIndex )
        {
          dataGridContext.SelectedItemsStore.Remove( entry.Key );
          m_removed.Add( entry.Value );
        }
      }

      dataGridContext.SelectedCellRanges.Clear();
      this.SelectItems( dataGridContext, new SelectionRangeWithItems( itemIndex, item ) );
    }

    public void SelectItems( DataGridContext dataGridContext, SelectionRangeWithItems range )
    {
      if( dataGridContext.SelectedItemsStore.Add( range.Range.StartIndex, range.Item ) )
      {
        m_added.Add( range.Item );
      }

      m_context = dataGridContext;
    }

    public void UnselectItems( DataGridContext dataGridContext, SelectionRangeWithItems range )
    {
      if( dataGridContext.SelectedItemsStore.Remove( range.Range.StartIndex ) )
      {
        m_removed.Add( range.Item );
      }

      m_context = dataGridContext;
    }

    public void UnselectAll( DataGridContext dataGridContext )
    {
      foreach( KeyValuePair<int, object> entry in dataGridContext.SelectedItemsStore.Entries.ToList() )
      {
        dataGridContext.SelectedItemsStore.Remove( entry.Key );
        m_removed.Add( entry.Value );
      }

      m_context = dataGridContext;
    }

    /// <summary>
    /// Closes a Begin; the outermost End publishes the changes.
    /// </summary>
    public void End( bool allowCancelingOfSelection, bool allowSynchronizeSelectionWithCurrent, bool synchronizeCurrent )
    {
      if( m_depth > 0 )
        m_depth--;

      if( m_depth > 0 )
        return;

      DataGridContext context = m_context ?? m_dataGridContext();
      List<object> added = m_added.ToList();
      List<object> removed = m_removed.ToList();
      m_added.Clear();
      m_removed.Clear();
      m_context = null;

      context.OnSelectionStoreChanged( synchronizeCurrent );

      if( ( added.Count > 0 ) || ( removed.Count > 0 ) )
      {
        m_dataGridControl.RaiseSelectionChanged( new SelectionInfo( context, added, removed ) );
      }
    }

    private DataGridContext m_dataGridContext()
    {
      return m_dataGridControl.DataGridContext;
    }

    private readonly DataGridControl m_dataGridControl;
    private readonly List<object> m_added = new List<object>();
    private readonly List<object> m_removed = new List<object>();
    private DataGridContext m_context;
    private int m_depth;
  }

  /// <summary>
  /// The items added to and removed from the selection of one context.
  /// </summary>
  public class SelectionInfo
  {
    internal SelectionInfo( DataGridContext dataGridContext, IList<object> addedItems, IList<object> removedItems )
    {
      this.DataGridContext = dataGridContext;
      this.AddedItems = new ReadOnlyCollection<object>( addedItems );
      this.RemovedItems = new ReadOnlyCollection<object>( removedItems );
    }

    public DataGridContext DataGridContext { get; private set; }

    public IList<object> AddedItems { get; private set; }

    public IList<object> RemovedItems { get; private set; }
  }

  public delegate void DataGridSelectionChangedEventHandler( object sender, DataGridSelectionChangedEventArgs e );

  /// <summary>
  /// The data of <see cref="DataGridControl.SelectionChanged"/>.
  /// </summary>
  public class DataGridSelectionChangedEventArgs : System.Windows.RoutedEventArgs
  {
    internal DataGridSelectionChangedEventArgs( IList<SelectionInfo> selectionInfos )
    {
      this.SelectionInfos = new ReadOnlyCollection<SelectionInfo>( selectionInfos );
    }

    public IList<SelectionInfo> SelectionInfos { get; private set; }
  }
}
