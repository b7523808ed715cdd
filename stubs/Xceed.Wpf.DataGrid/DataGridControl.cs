// Stand-in for Xceed DataGrid for WPF: the grid control, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Xceed.Wpf.DataGrid.Export;
using Xceed.Wpf.DataGrid.Views;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// A grid of items: one <see cref="DataRow"/> per item of <see cref="ItemsControl.ItemsSource"/>,
  /// one cell per visible column, a header row that sorts, row or cell selection, in-place editing
  /// and copy of the selection to the clipboard through <see cref="ClipboardExporters"/>.
  /// </summary>
  public class DataGridControl : ItemsControl
  {
    /// <summary>Attached, inherited: the context of the element's grid.</summary>
    public static readonly DependencyProperty DataGridContextProperty = DependencyProperty.RegisterAttached( "DataGridContext", typeof( DataGridContext ), typeof( DataGridControl ), new FrameworkPropertyMetadata( null, FrameworkPropertyMetadataOptions.Inherits ) );

    /// <summary>Attached, inherited: the group whose statistics the element shows.</summary>
    internal static readonly DependencyPropertyKey StatContextPropertyKey = DependencyProperty.RegisterAttachedReadOnly( "StatContext", typeof( object ), typeof( DataGridControl ), new FrameworkPropertyMetadata( null, FrameworkPropertyMetadataOptions.Inherits ) );
    public static readonly DependencyProperty StatContextProperty = DataGridControl.StatContextPropertyKey.DependencyProperty;

    public static readonly DependencyProperty ViewProperty = DependencyProperty.Register( "View", typeof( ViewBase ), typeof( DataGridControl ), new PropertyMetadata( null ) );
    public static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register( "ReadOnly", typeof( bool ), typeof( DataGridControl ), new PropertyMetadata( false ) );
    public static readonly DependencyProperty AutoCreateColumnsProperty = DependencyProperty.Register( "AutoCreateColumns", typeof( bool ), typeof( DataGridControl ), new PropertyMetadata( true ) );
    public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register( "SelectionMode", typeof( SelectionMode ), typeof( DataGridControl ), new PropertyMetadata( SelectionMode.Extended ) );
    public static readonly DependencyProperty SelectionUnitProperty = DependencyProperty.Register( "SelectionUnit", typeof( SelectionUnit ), typeof( DataGridControl ), new PropertyMetadata( SelectionUnit.Row ) );
    public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register( "SelectedItem", typeof( object ), typeof( DataGridControl ), new FrameworkPropertyMetadata( null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, DataGridControl.OnSelectedItemChanged ) );
    public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register( "SelectedIndex", typeof( int ), typeof( DataGridControl ), new FrameworkPropertyMetadata( -1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, DataGridControl.OnSelectedIndexChanged ) );
    public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register( "CurrentItem", typeof( object ), typeof( DataGridControl ), new FrameworkPropertyMetadata( null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, DataGridControl.OnCurrentChanged ) );
    public static readonly DependencyProperty CurrentColumnProperty = DependencyProperty.Register( "CurrentColumn", typeof( ColumnBase ), typeof( DataGridControl ), new PropertyMetadata( null, DataGridControl.OnCurrentChanged ) );

    static DataGridControl()
    {
      FrameworkElementFactory border = new FrameworkElementFactory( typeof( Border ) );
      border.SetValue( Border.BorderBrushProperty, new TemplateBindingExtension( Control.BorderBrushProperty ) );
      border.SetValue( Border.BorderThicknessProperty, new TemplateBindingExtension( Control.BorderThicknessProperty ) );
      border.SetValue( Border.BackgroundProperty, new TemplateBindingExtension( Control.BackgroundProperty ) );

      FrameworkElementFactory dock = new FrameworkElementFactory( typeof( DockPanel ) );
      border.AppendChild( dock );

      FrameworkElementFactory header = new FrameworkElementFactory( typeof( ContentPresenter ), "PART_HeaderHost" );
      header.SetValue( DockPanel.DockProperty, Dock.Top );
      dock.AppendChild( header );

      FrameworkElementFactory footers = new FrameworkElementFactory( typeof( ItemsControl ), "PART_FixedFooters" );
      footers.SetValue( DockPanel.DockProperty, Dock.Bottom );
      dock.AppendChild( footers );

      FrameworkElementFactory scrollViewer = new FrameworkElementFactory( typeof( ScrollViewer ) );
      scrollViewer.SetValue( ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto );
      scrollViewer.SetValue( ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto );
      scrollViewer.AppendChild( new FrameworkElementFactory( typeof( ItemsPresenter ) ) );
      dock.AppendChild( scrollViewer );

      TemplateProperty.OverrideMetadata( typeof( DataGridControl ), new FrameworkPropertyMetadata( new ControlTemplate( typeof( DataGridControl ) ) { VisualTree = border } ) );
      Control.BorderBrushProperty.OverrideMetadata( typeof( DataGridControl ), new FrameworkPropertyMetadata( SystemColors.ControlDarkBrush ) );
      Control.BorderThicknessProperty.OverrideMetadata( typeof( DataGridControl ), new FrameworkPropertyMetadata( new Thickness( 1 ) ) );
      Control.BackgroundProperty.OverrideMetadata( typeof( DataGridControl ), new FrameworkPropertyMetadata( SystemColors.WindowBrush ) );
      FocusableProperty.OverrideMetadata( typeof( DataGridControl ), new FrameworkPropertyMetadata( true ) );
    }

    public DataGridControl()
    {
      m_selectionChangerManager = new SelectionChangerManager( this );
      m_dataGridContext = new DataGridContext( this );
      DataGridControl.SetDataGridContext( this, m_dataGridContext );

      m_clipboardExporters = new Dictionary<string, ClipboardExporterBase>();
      CsvClipboardExporter text = new CsvClipboardExporter();
      text.FormatSettings.Separator = '\t';
      UnicodeCsvClipboardExporter unicode = new UnicodeCsvClipboardExporter();
      unicode.FormatSettings.Separator = '\t';
      m_clipboardExporters.Add( DataFormats.Text, text );
      m_clipboardExporters.Add( DataFormats.UnicodeText, unicode );
      m_clipboardExporters.Add( DataFormats.CommaSeparatedValue, new CsvClipboardExporter() );

      this.CommandBindings.Add( new CommandBinding( ApplicationCommands.Copy, this.OnCopyExecuted, this.OnCopyCanExecute ) );
      this.SizeChanged += ( sender, e ) => m_dataGridContext.UpdateColumnWidths( e.NewSize.Width );
      m_dataGridContext.Columns.LayoutChanged += this.OnColumnsLayoutChanged;
    }

    /// <summary>Raised (bubbling) once for every batch of selection changes.</summary>
    public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent( "SelectionChanged", RoutingStrategy.Bubble, typeof( DataGridSelectionChangedEventHandler ), typeof( DataGridControl ) );

    /// <summary>
    /// Raised once for every batch of selection changes.
    /// </summary>
    public event DataGridSelectionChangedEventHandler SelectionChanged
    {
      add { this.AddHandler( DataGridControl.SelectionChangedEvent, value ); }
      remove { this.RemoveHandler( DataGridControl.SelectionChangedEvent, value ); }
    }

    public static DataGridContext GetDataGridContext( DependencyObject obj )
    {
      return ( DataGridContext )obj.GetValue( DataGridControl.DataGridContextProperty );
    }

    internal static void SetDataGridContext( DependencyObject obj, DataGridContext value )
    {
      obj.SetValue( DataGridControl.DataGridContextProperty, value );
    }

    public static object GetStatContext( DependencyObject obj )
    {
      return obj.GetValue( DataGridControl.StatContextProperty );
    }

    /// <summary>
    /// Gets the context of the grid's items (this grid has no detail levels).
    /// </summary>
    public DataGridContext DataGridContext
    {
      get { return m_dataGridContext; }
    }

    /// <summary>
    /// Gets the context holding the current item.
    /// </summary>
    public DataGridContext CurrentContext
    {
      get { return m_dataGridContext; }
    }

    /// <summary>
    /// Gets the exporters run when the selection is copied, by clipboard format name.
    /// </summary>
    public Dictionary<string, ClipboardExporterBase> ClipboardExporters
    {
      get { return m_clipboardExporters; }
    }

    /// <summary>
    /// Gets the lines of merged headers above the column headers.
    /// </summary>
    public ObservableCollection<MergedHeader> MergedHeaders
    {
      get { return m_mergedHeaders; }
    }

    /// <summary>
    /// Gets the selected items of all the grid's contexts.
    /// </summary>
    public IList GlobalSelectedItems
    {
      get { return m_dataGridContext.SelectedItems; }
    }

    /// <summary>
    /// Gets whether a row of the grid is being edited.
    /// </summary>
    public bool IsBeingEdited
    {
      get { return this.GetRows().Any( row => row.IsBeingEdited ); }
    }

    public ColumnCollection Columns
    {
      get { return m_dataGridContext.Columns; }
    }

    public ReadOnlyObservableCollection<ColumnBase> VisibleColumns
    {
      get { return m_dataGridContext.VisibleColumns; }
    }

    public ViewBase View
    {
      get { return ( ViewBase )this.GetValue( DataGridControl.ViewProperty ); }
      set { this.SetValue( DataGridControl.ViewProperty, value ); }
    }

    public bool ReadOnly
    {
      get { return ( bool )this.GetValue( DataGridControl.ReadOnlyProperty ); }
      set { this.SetValue( DataGridControl.ReadOnlyProperty, value ); }
    }

    public bool AutoCreateColumns
    {
      get { return ( bool )this.GetValue( DataGridControl.AutoCreateColumnsProperty ); }
      set { this.SetValue( DataGridControl.AutoCreateColumnsProperty, value ); }
    }

    public SelectionMode SelectionMode
    {
      get { return ( SelectionMode )this.GetValue( DataGridControl.SelectionModeProperty ); }
      set { this.SetValue( DataGridControl.SelectionModeProperty, value ); }
    }

    public SelectionUnit SelectionUnit
    {
      get { return ( SelectionUnit )this.GetValue( DataGridControl.SelectionUnitProperty ); }
      set { this.SetValue( DataGridControl.SelectionUnitProperty, value ); }
    }

    public object SelectedItem
    {
      get { return this.GetValue( DataGridControl.SelectedItemProperty ); }
      set { this.SetValue( DataGridControl.SelectedItemProperty, value ); }
    }

    public int SelectedIndex
    {
      get { return ( int )this.GetValue( DataGridControl.SelectedIndexProperty ); }
      set { this.SetValue( DataGridControl.SelectedIndexProperty, value ); }
    }

    /// <summary>
    /// Gets the selected items, in item order.
    /// </summary>
    public IList SelectedItems
    {
      get { return m_dataGridContext.SelectedItems; }
    }

    /// <summary>
    /// Gets the selected cell blocks.
    /// </summary>
    public SelectionCellRangeCollection SelectedCellRanges
    {
      get { return m_dataGridContext.SelectedCellRanges; }
    }

    public object CurrentItem
    {
      get { return this.GetValue( DataGridControl.CurrentItemProperty ); }
      set { this.SetValue( DataGridControl.CurrentItemProperty, value ); }
    }

    public ColumnBase CurrentColumn
    {
      get { return ( ColumnBase )this.GetValue( DataGridControl.CurrentColumnProperty ); }
      set { this.SetValue( DataGridControl.CurrentColumnProperty, value ); }
    }

    internal SelectionChangerManager SelectionChangerManager
    {
      get { return m_selectionChangerManager; }
    }

    internal DataGridSelectionMode SelectionModeToUse
    {
      get
      {
        switch( this.SelectionMode )
        {
          case SelectionMode.Single:
            return DataGridSelectionMode.Single;
          case SelectionMode.Multiple:
            return DataGridSelectionMode.Multiple;
          default:
            return DataGridSelectionMode.Extended;
        }
      }
    }

    /// <summary>
    /// Gets the row of <paramref name="item"/>, when it is generated.
    /// </summary>
    public DependencyObject GetContainerFromItem( object item )
    {
      return this.ItemContainerGenerator.ContainerFromItem( item );
    }

    /// <summary>
    /// Gets the row at <paramref name="index"/>, when it is generated.
    /// </summary>
    public DependencyObject GetContainerFromIndex( int index )
    {
      return this.ItemContainerGenerator.ContainerFromIndex( index );
    }

    /// <summary>
    /// Gets the item shown by a row or one of its elements.
    /// </summary>
    public object GetItemFromContainer( DependencyObject container )
    {
      Row row = container as Row ?? DataGridControl.FindAncestor<Row>( container );
      return ( row == null ) ? null : this.ItemContainerGenerator.ItemFromContainer( row );
    }

    /// <summary>
    /// Scrolls the row of <paramref name="item"/> into view.
    /// </summary>
    public bool BringItemIntoView( object item )
    {
      return this.BringItemIntoViewHelper( m_dataGridContext, item );
    }

    internal bool BringItemIntoViewHelper( DataGridContext dataGridContext, object item )
    {
      FrameworkElement container = this.GetContainerFromItem( item ) as FrameworkElement;

      if( container == null )
        return false;

      container.BringIntoView();
      return true;
    }

    /// <summary>
    /// Gets the index of the item shown by a row (or one of its elements), or -1.
    /// </summary>
    public int GetIndexFromContainer( DependencyObject container )
    {
      Row row = container as Row ?? DataGridControl.FindAncestor<Row>( container );
      return ( row == null ) ? -1 : this.ItemContainerGenerator.IndexFromContainer( row );
    }

    /// <summary>
    /// Begins editing the current item's row at the current column.
    /// </summary>
    public void BeginEdit()
    {
      Row row = this.GetContainerFromItem( this.CurrentItem ) as Row;

      if( row != null )
        row.BeginEdit();
    }

    /// <summary>
    /// Commits the edits of every row.
    /// </summary>
    public void EndEdit()
    {
      m_dataGridContext.EndEdit();
    }

    /// <summary>
    /// Cancels the edits of every row.
    /// </summary>
    public void CancelEdit()
    {
      m_dataGridContext.CancelEdit();
    }

    protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
    {
      return new Xceed.Wpf.DataGrid.Automation.DataGridControlAutomationPeer( this );
    }

    internal ViewBase GetView()
    {
      return this.View;
    }

    internal void RaiseSelectionChanged( SelectionInfo selectionInfo )
    {
      m_isSynchronizingSelection = true;

      try
      {
        object first = m_dataGridContext.SelectedItems.Cast<object>().FirstOrDefault();
        this.SelectedItem = first;
        this.SelectedIndex = ( first == null ) ? -1 : this.Items.IndexOf( first );
      }
      finally
      {
        m_isSynchronizingSelection = false;
      }

      this.RaiseEvent( new DataGridSelectionChangedEventArgs( new[] { selectionInfo } ) { RoutedEvent = DataGridControl.SelectionChangedEvent, Source = this } );
    }

    /// <summary>
    /// Applies a click on a data cell: the cell becomes current, the selection follows the mode
    /// and the modifier keys, a double click begins editing.
    /// </summary>
    internal void OnCellClicked( Cell cell, int clickCount )
    {
      Row row = cell.ParentRow;

      if( !( row is DataRow ) )
        return;

      object item = row.DataContext;
      int itemIndex = this.Items.IndexOf( item );
      int columnIndex = ( cell.ParentColumn == null ) ? -1 : cell.ParentColumn.Index;

      foreach( Row other in this.GetRows().Where( r => r != row ) )
      {
        other.EndEdit();
      }

      this.CurrentItem = item;
      this.CurrentColumn = cell.ParentColumn;

      bool control = ( Keyboard.Modifiers & ModifierKeys.Control ) != 0;
      bool shift = ( Keyboard.Modifiers & ModifierKeys.Shift ) != 0;
      DataGridSelectionMode mode = this.SelectionModeToUse;

      m_selectionChangerManager.Begin();

      try
      {
        if( this.SelectionUnit == SelectionUnit.Cell )
        {
          this.SelectCell( itemIndex, columnIndex, mode, control, shift );
        }
        else if( ( mode == DataGridSelectionMode.Multiple ) || ( ( mode == DataGridSelectionMode.Extended ) && control ) )
        {
          if( m_dataGridContext.SelectedItemsStore.Contains( itemIndex ) )
            m_selectionChangerManager.UnselectItems( m_dataGridContext, new SelectionRangeWithItems( itemIndex, item ) );
          else
            m_selectionChangerManager.SelectItems( m_dataGridContext, new SelectionRangeWithItems( itemIndex, item ) );
        }
        else if( ( mode == DataGridSelectionMode.Extended ) && shift && ( m_anchorIndex >= 0 ) )
        {
          m_selectionChangerManager.UnselectAll( m_dataGridContext );

          for( int i = Math.Min( m_anchorIndex, itemIndex ); i <= Math.Max( m_anchorIndex, itemIndex ); i++ )
          {
            m_selectionChangerManager.SelectItems( m_dataGridContext, new SelectionRangeWithItems( i, this.Items[ i ] ) );
          }
        }
        else
        {
          m_selectionChangerManager.SelectJustThisItem( m_dataGridContext, itemIndex, item );
        }
      }
      finally
      {
        m_selectionChangerManager.End( false, false, false );
      }

      if( !shift )
      {
        m_anchorIndex = itemIndex;
        m_anchorColumn = columnIndex;
      }

      if( clickCount >= 2 )
      {
        cell.BeginEdit();
      }
    }

    internal IEnumerable<Row> GetRows()
    {
      for( int i = 0; i < this.Items.Count; i++ )
      {
        Row row = this.ItemContainerGenerator.ContainerFromIndex( i ) as Row;

        if( row != null )
          yield return row;
      }
    }

    protected override DependencyObject GetContainerForItemOverride()
    {
      return new GridRow();
    }

    protected override bool IsItemItsOwnContainerOverride( object item )
    {
      return item is DataRow;
    }

    protected override void PrepareContainerForItemOverride( DependencyObject element, object item )
    {
      base.PrepareContainerForItemOverride( element, item );

      Row row = element as Row;

      if( row != null )
      {
        row.PrepareContainer( m_dataGridContext, item );
      }
    }

    protected override void ClearContainerForItemOverride( DependencyObject element, object item )
    {
      Row row = element as Row;

      if( row != null )
      {
        row.ClearContainer();
      }

      base.ClearContainerForItemOverride( element, item );
    }

    protected override void OnItemsSourceChanged( IEnumerable oldValue, IEnumerable newValue )
    {
      base.OnItemsSourceChanged( oldValue, newValue );

      if( this.AutoCreateColumns && ( this.Columns.Count == 0 ) )
      {
        m_dataGridContext.CreateColumns( newValue );
      }
    }

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      ContentPresenter headerHost = this.GetTemplateChild( "PART_HeaderHost" ) as ContentPresenter;

      if( headerHost != null )
      {
        m_headerRow = new ColumnManagerRow();
        headerHost.Content = m_headerRow;
        m_headerRow.PrepareContainer( m_dataGridContext, null );
      }

      ItemsControl footers = this.GetTemplateChild( "PART_FixedFooters" ) as ItemsControl;

      if( footers != null )
      {
        FrameworkElementFactory presenter = new FrameworkElementFactory( typeof( ContentPresenter ) );
        presenter.SetBinding( ContentPresenter.ContentTemplateProperty, new Binding() );
        presenter.SetBinding( ContentPresenter.ContentProperty, new Binding( "DataContext" ) { Source = this } );
        footers.ItemTemplate = new DataTemplate { VisualTree = presenter };
        footers.SetBinding( ItemsControl.ItemsSourceProperty, new Binding( "View.FixedFooters" ) { Source = this } );
      }
    }

    private void SelectCell( int itemIndex, int columnIndex, DataGridSelectionMode mode, bool control, bool shift )
    {
      SelectionCellRangeCollection ranges = m_dataGridContext.SelectedCellRanges;

      if( ( mode == DataGridSelectionMode.Extended ) && shift && ( m_anchorIndex >= 0 ) )
      {
        ranges.Clear();
        ranges.Add( new SelectionCellRange( m_anchorIndex, m_anchorColumn, itemIndex, columnIndex ) );
      }
      else if( ( mode == DataGridSelectionMode.Multiple ) || ( ( mode == DataGridSelectionMode.Extended ) && control ) )
      {
        SelectionCellRange single = new SelectionCellRange( itemIndex, columnIndex );

        if( ranges.Contains( single ) )
          ranges.Remove( single );
        else
          ranges.Add( single );
      }
      else
      {
        ranges.Clear();
        ranges.Add( new SelectionCellRange( itemIndex, columnIndex ) );
      }
    }

    private void OnColumnsLayoutChanged( object sender, EventArgs e )
    {
      m_dataGridContext.RefreshVisibleColumns();
      m_dataGridContext.UpdateColumnWidths( this.ActualWidth );

      if( m_headerRow != null )
      {
        m_headerRow.PrepareContainer( m_dataGridContext, null );
      }

      foreach( Row row in this.GetRows().ToList() )
      {
        row.PrepareContainer( m_dataGridContext, row.DataContext );
      }
    }

    private void OnCopyCanExecute( object sender, CanExecuteRoutedEventArgs e )
    {
      e.CanExecute = ( m_dataGridContext.SelectedItemsStore.Count > 0 ) || ( m_dataGridContext.SelectedCellRanges.Count > 0 );
      e.Handled = true;
    }

    /// <summary>
    /// Runs every clipboard exporter on the selection and puts the results on the clipboard.
    /// </summary>
    private void OnCopyExecuted( object sender, ExecutedRoutedEventArgs e )
    {
      DataObject dataObject = m_dataGridContext.ExportSelection( m_clipboardExporters );

      if( dataObject != null )
      {
        Clipboard.SetDataObject( dataObject, true );
      }

      e.Handled = true;
    }

    private static void OnSelectedItemChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
    {
      DataGridControl grid = ( DataGridControl )sender;

      if( grid.m_isSynchronizingSelection )
        return;

      grid.SelectFromCode( e.NewValue, grid.Items.IndexOf( e.NewValue ) );
    }

    private static void OnSelectedIndexChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
    {
      DataGridControl grid = ( DataGridControl )sender;

      if( grid.m_isSynchronizingSelection )
        return;

      int index = ( int )e.NewValue;
      grid.SelectFromCode( ( ( index >= 0 ) && ( index < grid.Items.Count ) ) ? grid.Items[ index ] : null, index );
    }

    private void SelectFromCode( object item, int index )
    {
      m_selectionChangerManager.Begin();

      try
      {
        if( ( item == null ) || ( index < 0 ) )
          m_selectionChangerManager.UnselectAll( m_dataGridContext );
        else
          m_selectionChangerManager.SelectJustThisItem( m_dataGridContext, index, item );
      }
      finally
      {
        m_selectionChangerManager.End( false, false, false );
      }
    }

    private static void OnCurrentChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
    {
      DataGridControl grid = ( DataGridControl )sender;

      foreach( Row row in grid.GetRows() )
      {
        foreach( Cell cell in row.Cells )
        {
          cell.IsCurrent = object.Equals( row.DataContext, grid.CurrentItem ) && ( cell.ParentColumn == grid.CurrentColumn );
        }
      }

      grid.m_dataGridContext.OnCurrentChanged();
    }

    internal static T FindAncestor<T>( DependencyObject element ) where T : DependencyObject
    {
      while( element != null )
      {
        T found = element as T;

        if( found != null )
          return found;

        element = ( element is Visual ) ? VisualTreeHelper.GetParent( element ) : LogicalTreeHelper.GetParent( element );
      }

      return null;
    }

    private readonly DataGridContext m_dataGridContext;
    private readonly SelectionChangerManager m_selectionChangerManager;
    private readonly Dictionary<string, ClipboardExporterBase> m_clipboardExporters;
    private readonly ObservableCollection<MergedHeader> m_mergedHeaders = new ObservableCollection<MergedHeader>();
    private ColumnManagerRow m_headerRow;
    private bool m_isSynchronizingSelection;
    private int m_anchorIndex = -1;
    private int m_anchorColumn = -1;
  }
}
