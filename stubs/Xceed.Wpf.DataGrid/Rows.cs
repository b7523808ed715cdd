// Stand-in for Xceed DataGrid for WPF: the rows (Row, DataRow, GridRow, ColumnManagerRow), written from this program's calls.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// A row of the grid: one cell per visible column, laid out side by side. The row's data context
  /// is its item.
  /// </summary>
  public abstract class Row : Control
  {
    public static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register( "ReadOnly", typeof( bool ), typeof( Row ), new PropertyMetadata( false ) );
    private static readonly DependencyPropertyKey IsSelectedPropertyKey = DependencyProperty.RegisterReadOnly( "IsSelected", typeof( bool ), typeof( Row ), new PropertyMetadata( false ) );
    public static readonly DependencyProperty IsSelectedProperty = Row.IsSelectedPropertyKey.DependencyProperty;

    static Row()
    {
      FrameworkElementFactory border = new FrameworkElementFactory( typeof( Border ) );
      border.SetValue( Border.BackgroundProperty, new TemplateBindingExtension( Control.BackgroundProperty ) );
      FrameworkElementFactory panel = new FrameworkElementFactory( typeof( StackPanel ), Row.CellsHostName );
      panel.SetValue( StackPanel.OrientationProperty, Orientation.Horizontal );
      border.AppendChild( panel );

      TemplateProperty.OverrideMetadata( typeof( Row ), new FrameworkPropertyMetadata( new ControlTemplate( typeof( Row ) ) { VisualTree = border } ) );
    }

    protected Row()
    {
      m_cells = new CellCollection();
    }

    public bool ReadOnly
    {
      get { return ( bool )this.GetValue( Row.ReadOnlyProperty ); }
      set { this.SetValue( Row.ReadOnlyProperty, value ); }
    }

    public bool IsSelected
    {
      get { return ( bool )this.GetValue( Row.IsSelectedProperty ); }
      internal set { this.SetValue( Row.IsSelectedPropertyKey, value ); }
    }

    /// <summary>
    /// Gets the cells of the row, one per visible column.
    /// </summary>
    public CellCollection Cells
    {
      get { return m_cells; }
    }

    /// <summary>
    /// Gets whether one of the row's cells is being edited.
    /// </summary>
    public bool IsBeingEdited
    {
      get { return m_cells.Any( cell => cell.IsBeingEdited ); }
    }

    /// <summary>
    /// Begins editing the current cell of the row, or else its first editable cell.
    /// </summary>
    public void BeginEdit()
    {
      DataGridContext context = m_dataGridContext;
      Cell cell = ( context == null ) ? null : m_cells[ context.CurrentColumn ];

      if( ( cell == null ) || cell.IsEffectivelyReadOnly )
        cell = m_cells.FirstOrDefault( c => !c.IsEffectivelyReadOnly );

      if( cell != null )
        cell.BeginEdit();
    }

    /// <summary>
    /// Commits every cell being edited.
    /// </summary>
    public void EndEdit()
    {
      foreach( Cell cell in m_cells )
      {
        cell.EndEdit();
      }
    }

    /// <summary>
    /// Cancels every cell being edited.
    /// </summary>
    public void CancelEdit()
    {
      foreach( Cell cell in m_cells )
      {
        cell.CancelEdit();
      }
    }

    internal DataGridContext RowDataGridContext
    {
      get { return m_dataGridContext; }
    }

    protected abstract Cell CreateCell( ColumnBase column );

    /// <summary>
    /// Builds the cells for the context's visible columns and binds them to <paramref name="item"/>.
    /// </summary>
    protected internal virtual void PrepareContainer( DataGridContext dataGridContext, object item )
    {
      this.ClearContainer();

      m_dataGridContext = dataGridContext;
      DataGridControl.SetDataGridContext( this, dataGridContext );
      this.DataContext = item;

      foreach( ColumnBase column in dataGridContext.VisibleColumns )
      {
        Cell cell = this.CreateCell( column );
        cell.Initialize( dataGridContext, this, column );
        cell.PrepareContainer( dataGridContext, item );
        cell.AddContentBinding( dataGridContext, this, column );
        m_cells.Add( cell );
      }

      this.AttachCells();
      dataGridContext.RefreshSelectionVisuals( this );
    }

    /// <summary>
    /// Unbinds and removes the cells.
    /// </summary>
    protected internal virtual void ClearContainer()
    {
      foreach( Cell cell in m_cells )
      {
        cell.ClearContainer();
        cell.RemoveContentBinding();
        cell.CleanUpOnRemove();
      }

      if( m_cellsHost != null )
      {
        m_cellsHost.Children.Clear();
      }

      m_cells.Clear();
    }

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      m_cellsHost = this.GetTemplateChild( Row.CellsHostName ) as Panel;
      this.AttachCells();
    }

    private void AttachCells()
    {
      if( m_cellsHost == null )
        return;

      m_cellsHost.Children.Clear();

      foreach( Cell cell in m_cells )
      {
        m_cellsHost.Children.Add( cell );
      }
    }

    private const string CellsHostName = "PART_CellsHost";

    private readonly CellCollection m_cells;
    private DataGridContext m_dataGridContext;
    private Panel m_cellsHost;
  }

  /// <summary>
  /// The row of one item.
  /// </summary>
  public class DataRow : Row
  {
    protected override Cell CreateCell( ColumnBase column )
    {
      return column.CreateDataCell();
    }
  }

  /// <summary>
  /// The row the grid creates for an item: a <see cref="DataRow"/> that exposes the columns of its
  /// grid, so cell templates can bind to them (<c>Columns[i]</c>) through the row.
  /// </summary>
  public class GridRow : DataRow
  {
    private static readonly DependencyPropertyKey ColumnsPropertyKey = DependencyProperty.RegisterReadOnly( "Columns", typeof( ColumnCollection ), typeof( GridRow ), new PropertyMetadata( null ) );
    public static readonly DependencyProperty ColumnsProperty = GridRow.ColumnsPropertyKey.DependencyProperty;

    /// <summary>
    /// Gets the columns of the grid the row belongs to.
    /// </summary>
    public ColumnCollection Columns
    {
      get { return ( ColumnCollection )this.GetValue( GridRow.ColumnsProperty ); }
    }

    protected internal override void PrepareContainer( DataGridContext dataGridContext, object item )
    {
      this.SetValue( GridRow.ColumnsPropertyKey, dataGridContext.Columns );
      base.PrepareContainer( dataGridContext, item );
    }
  }

  /// <summary>
  /// The header row: one <see cref="ColumnManagerCell"/> per visible column.
  /// </summary>
  public class ColumnManagerRow : Row
  {
    protected override Cell CreateCell( ColumnBase column )
    {
      return new ColumnManagerCell();
    }
  }
}
