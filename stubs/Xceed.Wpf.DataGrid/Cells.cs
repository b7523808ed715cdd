// Stand-in for Xceed DataGrid for WPF: the cells (Cell, DataCell, UnboundDataCell, ColumnManagerCell, editors), written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Xceed.Wpf.DataGrid.Views;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// A cell of a row: shows the value of its column's field for the row's item, and edits it when
  /// the column and the grid allow it. A row creates its cells, then initializes, prepares and binds
  /// each one (<see cref="Initialize"/>, <see cref="PrepareContainer"/>, <see cref="AddContentBinding"/>).
  /// </summary>
  public abstract class Cell : ContentControl, IWeakEventListener
  {
    public static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register( "ReadOnly", typeof( bool ), typeof( Cell ), new PropertyMetadata( false ) );
    public static readonly DependencyProperty FieldNameProperty = DependencyProperty.Register( "FieldName", typeof( string ), typeof( Cell ), new PropertyMetadata( null ) );
    private static readonly DependencyPropertyKey IsBeingEditedPropertyKey = DependencyProperty.RegisterReadOnly( "IsBeingEdited", typeof( bool ), typeof( Cell ), new PropertyMetadata( false ) );
    public static readonly DependencyProperty IsBeingEditedProperty = Cell.IsBeingEditedPropertyKey.DependencyProperty;
    private static readonly DependencyPropertyKey IsSelectedPropertyKey = DependencyProperty.RegisterReadOnly( "IsSelected", typeof( bool ), typeof( Cell ), new PropertyMetadata( false, Cell.OnVisualStateChanged ) );
    public static readonly DependencyProperty IsSelectedProperty = Cell.IsSelectedPropertyKey.DependencyProperty;
    private static readonly DependencyPropertyKey IsCurrentPropertyKey = DependencyProperty.RegisterReadOnly( "IsCurrent", typeof( bool ), typeof( Cell ), new PropertyMetadata( false, Cell.OnVisualStateChanged ) );
    public static readonly DependencyProperty IsCurrentProperty = Cell.IsCurrentPropertyKey.DependencyProperty;

    /// <summary>Raised (bubbling) when an edit of a cell was committed.</summary>
    public static readonly RoutedEvent EditEndedEvent = EventManager.RegisterRoutedEvent( "EditEnded", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( Cell ) );
    /// <summary>Raised (bubbling) when an edit of a cell begins.</summary>
    public static readonly RoutedEvent EditBeganEvent = EventManager.RegisterRoutedEvent( "EditBegan", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( Cell ) );
    /// <summary>Raised (bubbling) when an edit of a cell was cancelled.</summary>
    public static readonly RoutedEvent EditCanceledEvent = EventManager.RegisterRoutedEvent( "EditCanceled", RoutingStrategy.Bubble, typeof( RoutedEventHandler ), typeof( Cell ) );

    static Cell()
    {
      KeyboardNavigation.IsTabStopProperty.OverrideMetadata( typeof( Cell ), new FrameworkPropertyMetadata( true ) );
      FocusableProperty.OverrideMetadata( typeof( Cell ), new FrameworkPropertyMetadata( true ) );

      FrameworkElementFactory border = new FrameworkElementFactory( typeof( Border ) );
      border.SetValue( Border.BackgroundProperty, new TemplateBindingExtension( Control.BackgroundProperty ) );
      border.SetValue( Border.BorderBrushProperty, new TemplateBindingExtension( Control.BorderBrushProperty ) );
      border.SetValue( Border.BorderThicknessProperty, new TemplateBindingExtension( Control.BorderThicknessProperty ) );
      border.SetValue( Border.PaddingProperty, new TemplateBindingExtension( Control.PaddingProperty ) );

      FrameworkElementFactory presenter = new FrameworkElementFactory( typeof( ContentPresenter ) );
      presenter.SetValue( FrameworkElement.HorizontalAlignmentProperty, new TemplateBindingExtension( Control.HorizontalContentAlignmentProperty ) );
      presenter.SetValue( FrameworkElement.VerticalAlignmentProperty, new TemplateBindingExtension( Control.VerticalContentAlignmentProperty ) );
      border.AppendChild( presenter );

      TemplateProperty.OverrideMetadata( typeof( Cell ), new FrameworkPropertyMetadata( new ControlTemplate( typeof( Cell ) ) { VisualTree = border } ) );
    }

    protected Cell()
    {
      this.Padding = new Thickness( 2, 1, 2, 1 );
      this.BorderBrush = SystemColors.ControlLightBrush;
      this.BorderThickness = new Thickness( 0, 0, 1, 1 );
      this.VerticalContentAlignment = VerticalAlignment.Center;
    }

    public event RoutedEventHandler EditEnded
    {
      add { this.AddHandler( Cell.EditEndedEvent, value ); }
      remove { this.RemoveHandler( Cell.EditEndedEvent, value ); }
    }

    public event RoutedEventHandler EditBegan
    {
      add { this.AddHandler( Cell.EditBeganEvent, value ); }
      remove { this.RemoveHandler( Cell.EditBeganEvent, value ); }
    }

    public event RoutedEventHandler EditCanceled
    {
      add { this.AddHandler( Cell.EditCanceledEvent, value ); }
      remove { this.RemoveHandler( Cell.EditCanceledEvent, value ); }
    }

    public bool ReadOnly
    {
      get { return ( bool )this.GetValue( Cell.ReadOnlyProperty ); }
      set { this.SetValue( Cell.ReadOnlyProperty, value ); }
    }

    public string FieldName
    {
      get { return ( string )this.GetValue( Cell.FieldNameProperty ); }
      set { this.SetValue( Cell.FieldNameProperty, value ); }
    }

    public bool IsBeingEdited
    {
      get { return ( bool )this.GetValue( Cell.IsBeingEditedProperty ); }
    }

    public bool IsSelected
    {
      get { return ( bool )this.GetValue( Cell.IsSelectedProperty ); }
      internal set { this.SetValue( Cell.IsSelectedPropertyKey, value ); }
    }

    public bool IsCurrent
    {
      get { return ( bool )this.GetValue( Cell.IsCurrentProperty ); }
      internal set { this.SetValue( Cell.IsCurrentPropertyKey, value ); }
    }

    /// <summary>
    /// Gets the column this cell belongs to (null for a cell outside the columns).
    /// </summary>
    public ColumnBase ParentColumn
    {
      get { return m_parentColumn; }
    }

    /// <summary>
    /// Gets the row holding this cell.
    /// </summary>
    public Row ParentRow
    {
      get { return m_parentRow; }
    }

    /// <summary>
    /// Gets the row's item (the cell's data context).
    /// </summary>
    public object DataContextItem
    {
      get { return ( m_parentRow == null ) ? null : m_parentRow.DataContext; }
    }

    /// <summary>
    /// Gets whether this cell can be edited: none of the cell, column, row or grid is read-only.
    /// </summary>
    public bool IsEffectivelyReadOnly
    {
      get
      {
        DataGridControl grid = ( m_dataGridContext == null ) ? null : m_dataGridContext.DataGridControl;

        return this.ReadOnly
          || ( ( m_parentColumn != null ) && m_parentColumn.ReadOnly )
          || ( ( m_parentRow != null ) && m_parentRow.ReadOnly )
          || ( ( grid != null ) && grid.ReadOnly );
      }
    }

    protected internal virtual bool CanBeRecycled
    {
      get { return !this.IsBeingEdited; }
    }

    internal virtual bool CanBeCollapsed
    {
      get { return true; }
    }

    protected internal virtual bool HasAliveContentBinding
    {
      get { return m_hasContentBinding; }
    }

    internal bool IsInternalyInitialized
    {
      get { return m_isInternalyInitialized; }
    }

    internal bool IsContainerPrepared
    {
      get { return m_isContainerPrepared; }
    }

    internal bool IsContainerPartiallyCleared
    {
      get { return m_isContainerPartiallyCleared; }
    }

    /// <summary>
    /// Binds the cell to its context, row and column once.
    /// </summary>
    internal void Initialize( DataGridContext dataGridContext, Row parentRow, ColumnBase parentColumn )
    {
      m_dataGridContext = dataGridContext;
      m_parentRow = parentRow;
      m_parentColumn = parentColumn;

      if( parentColumn != null )
      {
        this.FieldName = parentColumn.FieldName;
        this.SetBinding( FrameworkElement.WidthProperty, new Binding( "ActualWidth" ) { Source = parentColumn, Mode = BindingMode.OneWay } );
        this.HorizontalContentAlignment = parentColumn.CellHorizontalContentAlignment;
        this.VerticalContentAlignment = parentColumn.CellVerticalContentAlignment;
      }

      if( dataGridContext != null )
      {
        DataGridControl.SetDataGridContext( this, dataGridContext );
      }

      m_isInternalyInitialized = true;
      this.PrepareDefaultStyleKey( ( dataGridContext == null ) ? null : dataGridContext.DataGridControl.GetView() );
    }

    protected internal virtual void PrepareContainer( DataGridContext dataGridContext, object item )
    {
      m_isContainerPrepared = true;
      m_isContainerPartiallyCleared = false;
    }

    protected internal virtual void ClearContainer()
    {
      m_isContainerPrepared = false;
      m_isContainerPartiallyCleared = true;
    }

    /// <summary>
    /// Sets the cell's default style key from the view; the stand-in's views use the cell type.
    /// </summary>
    protected internal virtual void PrepareDefaultStyleKey( ViewBase view )
    {
      object styleKey = ( view == null ) ? this.GetType() : view.GetDefaultStyleKey( this.GetType() );

      if( !object.Equals( this.DefaultStyleKey, styleKey ) )
      {
        this.DefaultStyleKey = styleKey;
      }
    }

    /// <summary>
    /// Shows the value of the column's field for the row's item.
    /// </summary>
    protected internal virtual void AddContentBinding( DataGridContext dataGridContext, Row parentRow, ColumnBase parentColumn )
    {
      m_hasContentBinding = true;
      this.ApplyDisplayTemplate();
    }

    protected internal virtual void RemoveContentBinding()
    {
      m_hasContentBinding = false;
    }

    protected internal virtual void CleanUpOnRemove()
    {
      m_isContainerPrepared = false;
    }

    /// <summary>
    /// Starts editing when the cell can be edited.
    /// </summary>
    public void BeginEdit()
    {
      if( this.IsBeingEdited || this.IsEffectivelyReadOnly || !m_hasContentBinding )
        return;

      this.SetValue( Cell.IsBeingEditedPropertyKey, true );
      this.ContentTemplateSelector = null;
      this.ContentTemplate = this.GetEditTemplate();
      this.RaiseEvent( new RoutedEventArgs( Cell.EditBeganEvent, this ) );

      this.Dispatcher.BeginInvoke( new Action( this.FocusEditor ), System.Windows.Threading.DispatcherPriority.Input );
    }

    /// <summary>
    /// Commits the edited value to the item and leaves edit mode.
    /// </summary>
    public void EndEdit()
    {
      if( !this.IsBeingEdited )
        return;

      this.CommitContent();
      this.SetValue( Cell.IsBeingEditedPropertyKey, false );
      this.ApplyDisplayTemplate();
      this.RaiseEvent( new RoutedEventArgs( Cell.EditEndedEvent, this ) );
    }

    /// <summary>
    /// Restores the item's value and leaves edit mode.
    /// </summary>
    public void CancelEdit()
    {
      if( !this.IsBeingEdited )
        return;

      this.RestoreContent();
      this.SetValue( Cell.IsBeingEditedPropertyKey, false );
      this.ApplyDisplayTemplate();
      this.RaiseEvent( new RoutedEventArgs( Cell.EditCanceledEvent, this ) );
    }

    protected virtual void CommitContent()
    {
    }

    protected virtual void RestoreContent()
    {
    }

    protected virtual bool OnReceivedWeakEvent( Type managerType, object sender, EventArgs e )
    {
      return false;
    }

    bool IWeakEventListener.ReceiveWeakEvent( Type managerType, object sender, EventArgs e )
    {
      return this.OnReceivedWeakEvent( managerType, sender, e );
    }

    protected override void OnMouseLeftButtonDown( MouseButtonEventArgs e )
    {
      base.OnMouseLeftButtonDown( e );

      DataGridControl grid = ( m_dataGridContext == null ) ? null : m_dataGridContext.DataGridControl;

      if( ( grid != null ) && ( m_parentRow != null ) && !e.Handled )
      {
        grid.OnCellClicked( this, e.ClickCount );
        this.Focus();
      }
    }

    protected override void OnKeyDown( KeyEventArgs e )
    {
      base.OnKeyDown( e );

      if( e.Handled )
        return;

      switch( e.Key )
      {
        case Key.F2:
          this.BeginEdit();
          e.Handled = this.IsBeingEdited;
          break;
        case Key.Enter:
          if( this.IsBeingEdited )
          {
            this.EndEdit();
            e.Handled = true;
          }
          break;
        case Key.Escape:
          if( this.IsBeingEdited )
          {
            this.CancelEdit();
            e.Handled = true;
          }
          break;
      }
    }

    protected override void OnTextInput( TextCompositionEventArgs e )
    {
      base.OnTextInput( e );

      if( !e.Handled && !this.IsBeingEdited && !string.IsNullOrEmpty( e.Text ) && !char.IsControl( e.Text[ 0 ] ) )
      {
        this.BeginEdit();
      }
    }

    protected override void OnLostKeyboardFocus( KeyboardFocusChangedEventArgs e )
    {
      base.OnLostKeyboardFocus( e );

      DependencyObject newFocus = e.NewFocus as DependencyObject;

      if( this.IsBeingEdited && ( ( newFocus == null ) || !this.IsAncestorOf( newFocus ) ) && !object.ReferenceEquals( newFocus, this ) )
      {
        this.EndEdit();
      }
    }

    /// <summary>
    /// Gets whether the column shows this cell's editor all the time.
    /// </summary>
    internal bool ShowsEditorAlways
    {
      get
      {
        return ( m_parentColumn != null ) && !this.IsEffectivelyReadOnly
          && ( ( m_parentColumn.CellEditorDisplayConditions & CellEditorDisplayConditions.Always ) != 0 );
      }
    }

    internal DataGridContext CellDataGridContext
    {
      get { return m_dataGridContext; }
    }

    private DataTemplate GetEditTemplate()
    {
      CellEditor editor = ( m_parentColumn == null ) ? null : m_parentColumn.CellEditor;

      if( ( editor != null ) && ( editor.EditTemplate != null ) )
        return editor.EditTemplate;

      return CellEditor.TextBoxEditor.EditTemplate;
    }

    private void ApplyDisplayTemplate()
    {
      if( m_parentColumn == null )
        return;

      if( this.ShowsEditorAlways )
      {
        this.ContentTemplateSelector = null;
        this.ContentTemplate = this.GetEditTemplate();
      }
      else if( m_parentColumn.CellContentTemplate != null )
      {
        this.ContentTemplate = m_parentColumn.CellContentTemplate;
      }
      else if( m_parentColumn.CellContentTemplateSelector != null )
      {
        this.ContentTemplate = null;
        this.ContentTemplateSelector = m_parentColumn.CellContentTemplateSelector;
      }
      else
      {
        FrameworkElementFactory text = new FrameworkElementFactory( typeof( TextBlock ) );
        text.SetBinding( TextBlock.TextProperty, new Binding { Converter = m_parentColumn.DisplayedValueConverter, ConverterParameter = m_parentColumn.DisplayedValueConverterParameter ?? m_parentColumn, ConverterCulture = m_parentColumn.DisplayedValueConverterCulture } );
        text.SetValue( TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis );
        this.ContentTemplate = new DataTemplate { VisualTree = text };
      }
    }

    private void FocusEditor()
    {
      if( !this.IsBeingEdited )
        return;

      this.MoveFocus( new TraversalRequest( FocusNavigationDirection.First ) );
    }

    private static void OnVisualStateChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
    {
      Cell cell = ( Cell )sender;

      if( cell.IsSelected )
      {
        cell.SetValue( Control.BackgroundProperty, SystemColors.HighlightBrush );
        cell.SetValue( Control.ForegroundProperty, SystemColors.HighlightTextBrush );
      }
      else
      {
        cell.ClearValue( Control.BackgroundProperty );
        cell.ClearValue( Control.ForegroundProperty );
      }

      cell.BorderBrush = cell.IsCurrent ? SystemColors.ActiveBorderBrush : SystemColors.ControlLightBrush;
    }

    private DataGridContext m_dataGridContext;
    private Row m_parentRow;
    private ColumnBase m_parentColumn;
    private bool m_isInternalyInitialized;
    private bool m_isContainerPrepared;
    private bool m_isContainerPartiallyCleared;
    private bool m_hasContentBinding;
  }

  /// <summary>
  /// The cell of a data row: its content is bound to the item's field.
  /// </summary>
  public class DataCell : Cell
  {
    protected internal override void AddContentBinding( DataGridContext dataGridContext, Row parentRow, ColumnBase parentColumn )
    {
      Column column = parentColumn as Column;
      BindingBase binding = ( column == null ) ? null : column.DisplayMemberBinding;

      if( ( binding == null ) && ( column != null ) && ( column.DisplayMemberBindingInfo != null ) )
      {
        binding = column.DisplayMemberBindingInfo.CreateBinding( parentRow.DataContext, this.IsEffectivelyReadOnly );
      }

      if( binding == null )
      {
        string fieldName = ( parentColumn == null ) ? null : parentColumn.FieldName;
        binding = new Binding( string.IsNullOrEmpty( fieldName ) ? "." : fieldName )
        {
          Source = parentRow.DataContext,
          Mode = ( string.IsNullOrEmpty( fieldName ) || this.IsEffectivelyReadOnly ) ? BindingMode.OneWay : BindingMode.TwoWay,
          UpdateSourceTrigger = UpdateSourceTrigger.Explicit
        };
      }

      Binding plainBinding = binding as Binding;

      if( ( plainBinding != null ) && this.ShowsEditorAlways && ( plainBinding.UpdateSourceTrigger == UpdateSourceTrigger.Explicit ) )
      {
        plainBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
      }

      BindingOperations.SetBinding( this, ContentControl.ContentProperty, binding );
      base.AddContentBinding( dataGridContext, parentRow, parentColumn );
    }

    protected internal override void RemoveContentBinding()
    {
      BindingOperations.ClearBinding( this, ContentControl.ContentProperty );
      base.RemoveContentBinding();
    }

    protected override void CommitContent()
    {
      BindingExpression expression = this.GetBindingExpression( ContentControl.ContentProperty );

      if( expression != null )
      {
        expression.UpdateSource();
      }
    }

    protected override void RestoreContent()
    {
      BindingExpression expression = this.GetBindingExpression( ContentControl.ContentProperty );

      if( expression != null )
      {
        expression.UpdateTarget();
      }
    }
  }

  /// <summary>
  /// The cell of an <see cref="UnboundColumn"/> in a data row: its content is the row itself.
  /// </summary>
  public class UnboundDataCell : Cell
  {
    protected internal override void AddContentBinding( DataGridContext dataGridContext, Row parentRow, ColumnBase parentColumn )
    {
      this.Content = parentRow;
      base.AddContentBinding( dataGridContext, parentRow, parentColumn );
    }

    protected internal override void RemoveContentBinding()
    {
      this.ClearValue( ContentControl.ContentProperty );
      base.RemoveContentBinding();
    }
  }

  /// <summary>
  /// A header cell: shows its column's title; clicking it sorts the items on the column's field.
  /// Its template holds a ContentPresenter named "TitlePresenter".
  /// </summary>
  public class ColumnManagerCell : Cell
  {
    static ColumnManagerCell()
    {
      FrameworkElementFactory border = new FrameworkElementFactory( typeof( Border ) );
      border.SetValue( Border.BackgroundProperty, SystemColors.ControlBrush );
      border.SetValue( Border.BorderBrushProperty, SystemColors.ControlDarkBrush );
      border.SetValue( Border.BorderThicknessProperty, new Thickness( 0, 0, 1, 1 ) );
      border.SetValue( Border.PaddingProperty, new Thickness( 3, 2, 3, 2 ) );

      FrameworkElementFactory presenter = new FrameworkElementFactory( typeof( ContentPresenter ), "TitlePresenter" );
      presenter.SetValue( ContentPresenter.ContentProperty, new TemplateBindingExtension( ContentControl.ContentProperty ) );
      presenter.SetValue( ContentPresenter.ContentTemplateProperty, new TemplateBindingExtension( ContentControl.ContentTemplateProperty ) );
      border.AppendChild( presenter );

      TemplateProperty.OverrideMetadata( typeof( ColumnManagerCell ), new FrameworkPropertyMetadata( new ControlTemplate( typeof( ColumnManagerCell ) ) { VisualTree = border } ) );
    }

    protected internal override void AddContentBinding( DataGridContext dataGridContext, Row parentRow, ColumnBase parentColumn )
    {
      if( parentColumn != null )
      {
        this.SetBinding( ContentControl.ContentProperty, new Binding( "Title" ) { Source = parentColumn } );
        this.SetBinding( ContentControl.ContentTemplateProperty, new Binding( "TitleTemplate" ) { Source = parentColumn } );
      }
    }

    protected override void OnMouseLeftButtonDown( MouseButtonEventArgs e )
    {
      if( e.Handled )
        return;

      ColumnBase column = this.ParentColumn;
      DataGridContext context = this.CellDataGridContext;

      if( ( column != null ) && column.AllowSort && ( context != null ) && !string.IsNullOrEmpty( column.FieldName ) )
      {
        context.ToggleSort( column );
        e.Handled = true;
      }
    }
  }

  /// <summary>
  /// The edit template a column uses for its cells.
  /// </summary>
  public class CellEditor : DependencyObject
  {
    public static readonly DependencyProperty EditTemplateProperty = DependencyProperty.Register( "EditTemplate", typeof( DataTemplate ), typeof( CellEditor ) );

    /// <summary>
    /// Gets the editor used when a column names none: a TextBox bound to the cell's content.
    /// </summary>
    public static CellEditor TextBoxEditor
    {
      get
      {
        if( s_textBoxEditor == null )
        {
          FrameworkElementFactory textBox = new FrameworkElementFactory( typeof( TextBox ) );
          textBox.SetValue( TextBox.BorderThicknessProperty, new Thickness( 0 ) );
          textBox.SetBinding( TextBox.TextProperty, new CellEditorBinding() );
          s_textBoxEditor = new CellEditor { EditTemplate = new DataTemplate { VisualTree = textBox } };
        }

        return s_textBoxEditor;
      }
    }

    public DataTemplate EditTemplate
    {
      get { return ( DataTemplate )this.GetValue( CellEditor.EditTemplateProperty ); }
      set { this.SetValue( CellEditor.EditTemplateProperty, value ); }
    }

    private static CellEditor s_textBoxEditor;
  }

  /// <summary>
  /// The binding an edit template uses to read and write the edited cell's content.
  /// </summary>
  public class CellEditorBinding : Binding
  {
    public CellEditorBinding()
    {
      this.Path = new PropertyPath( ContentControl.ContentProperty );
      this.RelativeSource = new RelativeSource( RelativeSourceMode.FindAncestor, typeof( Cell ), 1 );
      this.Mode = BindingMode.TwoWay;
      this.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
    }
  }

  /// <summary>
  /// The cells of a row, by position or by field name.
  /// </summary>
  public class CellCollection : IEnumerable<Cell>
  {
    internal CellCollection()
    {
    }

    public int Count
    {
      get { return m_cells.Count; }
    }

    public Cell this[ int index ]
    {
      get { return m_cells[ index ]; }
    }

    public Cell this[ string fieldName ]
    {
      get { return m_cells.FirstOrDefault( cell => string.Equals( cell.FieldName, fieldName, StringComparison.Ordinal ) ); }
    }

    public Cell this[ ColumnBase column ]
    {
      get { return m_cells.FirstOrDefault( cell => cell.ParentColumn == column ); }
    }

    public IEnumerator<Cell> GetEnumerator()
    {
      return m_cells.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return m_cells.GetEnumerator();
    }

    internal void Add( Cell cell )
    {
      m_cells.Add( cell );
    }

    internal void Clear()
    {
      m_cells.Clear();
    }

    private readonly List<Cell> m_cells = new List<Cell>();
  }
}
