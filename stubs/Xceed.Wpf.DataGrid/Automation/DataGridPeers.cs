// Stand-in for Xceed DataGrid for WPF: the automation peers of the grid, its context, groups and items, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Data;

namespace Xceed.Wpf.DataGrid.Automation
{
  /// <summary>
  /// A peer that belongs to the peer of a grid context.
  /// </summary>
  internal interface IContextualAutomationPeer
  {
    void SetDataGridContextPeer( DataGridContextAutomationPeer dataGridContextPeer );
  }

  /// <summary>
  /// A peer that stands for one item.
  /// </summary>
  internal interface IDataRowAutomationPeer
  {
    object Item { get; }
  }

  /// <summary>
  /// The peer of a grid: a data grid whose children are its context's item (or group) peers.
  /// </summary>
  public class DataGridControlAutomationPeer : DataGridElementAutomationPeer
  {
    public DataGridControlAutomationPeer( DataGridControl owner )
      : base( owner )
    {
      m_contextPeer = new DataGridContextAutomationPeer( owner.DataGridContext );
    }

    public DataGridContextAutomationPeer DataGridContextPeer
    {
      get { return m_contextPeer; }
    }

    protected override AutomationControlType GetAutomationControlTypeOverride()
    {
      return AutomationControlType.DataGrid;
    }

    protected override List<AutomationPeer> GetChildrenOverride()
    {
      return m_contextPeer.GetChildPeers();
    }

    private readonly DataGridContextAutomationPeer m_contextPeer;
  }

  /// <summary>
  /// The peer of a grid context: creates and keeps one peer per item and per top-level group.
  /// </summary>
  public class DataGridContextAutomationPeer : DataGridContentAutomationPeer, IItemContainerProvider
  {
    public DataGridContextAutomationPeer( DataGridContext dataGridContext )
    {
      if( dataGridContext == null )
        throw new ArgumentNullException( "dataGridContext" );

      m_dataGridContext = dataGridContext;
    }

    public DataGridContext DataGridContext
    {
      get { return m_dataGridContext; }
    }

    /// <summary>
    /// Gets (creating it once) the peer of <paramref name="item"/>, or null for an item the context
    /// does not hold.
    /// </summary>
    public AutomationPeer GetItemPeer( object item )
    {
      if( ( item == null ) || !m_dataGridContext.Items.Contains( item ) )
        return null;

      DataGridItemAutomationPeer peer;

      if( !m_itemPeers.TryGetValue( item, out peer ) )
      {
        peer = new DataGridItemAutomationPeer( item );
        ( ( IContextualAutomationPeer )peer ).SetDataGridContextPeer( this );
        m_itemPeers.Add( item, peer );
      }

      return peer;
    }

    internal List<AutomationPeer> GetChildPeers()
    {
      System.Collections.ObjectModel.ReadOnlyObservableCollection<object> groups = m_dataGridContext.Items.Groups;

      if( groups != null )
      {
        return groups.OfType<CollectionViewGroup>()
          .Select( group => m_dataGridContext.GetGroupFromItem( GroupExtensions.GetLeafItems( group ).FirstOrDefault() ) )
          .Where( group => group != null )
          .Select( group => ( AutomationPeer )this.GetGroupPeer( group ) )
          .ToList();
      }

      return m_dataGridContext.Items.Cast<object>().Select( this.GetItemPeer ).Where( peer => peer != null ).ToList();
    }

    protected override List<AutomationPeer> GetChildrenOverride()
    {
      return this.GetChildPeers();
    }

    protected override AutomationControlType GetAutomationControlTypeOverride()
    {
      return AutomationControlType.DataGrid;
    }

    protected override object GetPatternOverride( PatternInterface patternInterface )
    {
      return ( patternInterface == PatternInterface.ItemContainer ) ? this : null;
    }

    IRawElementProviderSimple IItemContainerProvider.FindItemByProperty( IRawElementProviderSimple startAfter, int propertyId, object value )
    {
      AutomationPeer found = this.FindItem( ( startAfter == null ) ? null : this.PeerFromProvider( startAfter ), propertyId, value );
      return ( found == null ) ? null : this.ProviderFromPeer( found );
    }

    private DataGridGroupAutomationPeer GetGroupPeer( Group group )
    {
      DataGridGroupAutomationPeer peer;

      if( !m_groupPeers.TryGetValue( group, out peer ) )
      {
        peer = new DataGridGroupAutomationPeer( group );
        ( ( IContextualAutomationPeer )peer ).SetDataGridContextPeer( this );
        m_groupPeers.Add( group, peer );
      }

      return peer;
    }

    private readonly DataGridContext m_dataGridContext;
    private readonly Dictionary<object, DataGridItemAutomationPeer> m_itemPeers = new Dictionary<object, DataGridItemAutomationPeer>();
    private readonly Dictionary<Group, DataGridGroupAutomationPeer> m_groupPeers = new Dictionary<Group, DataGridGroupAutomationPeer>();
  }

  /// <summary>
  /// The peer of a group: its children are the peers of the group's items.
  /// </summary>
  public class DataGridGroupAutomationPeer : ContextualDataGridContentAutomationPeer, IItemContainerProvider, IExpandCollapseProvider
  {
    public DataGridGroupAutomationPeer( Group group )
    {
      if( group == null )
        throw new ArgumentNullException( "group" );

      m_group = group;
    }

    public Group Group
    {
      get { return m_group; }
    }

    ExpandCollapseState IExpandCollapseProvider.ExpandCollapseState
    {
      get { return m_group.IsExpanded ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed; }
    }

    void IExpandCollapseProvider.Expand()
    {
      m_group.IsExpanded = true;
    }

    void IExpandCollapseProvider.Collapse()
    {
      m_group.IsExpanded = false;
    }

    protected override List<AutomationPeer> GetChildrenOverride()
    {
      DataGridContextAutomationPeer contextPeer = this.DataGridContextPeer;

      if( contextPeer == null )
        return null;

      return GroupExtensions.GetLeafItems( m_group ).Select( contextPeer.GetItemPeer ).Where( peer => peer != null ).ToList();
    }

    protected override AutomationControlType GetAutomationControlTypeOverride()
    {
      return AutomationControlType.Group;
    }

    protected override string GetNameOverride()
    {
      return Convert.ToString( m_group.Value );
    }

    protected override object GetPatternOverride( PatternInterface patternInterface )
    {
      return ( ( patternInterface == PatternInterface.ItemContainer ) || ( patternInterface == PatternInterface.ExpandCollapse ) ) ? this : null;
    }

    IRawElementProviderSimple IItemContainerProvider.FindItemByProperty( IRawElementProviderSimple startAfter, int propertyId, object value )
    {
      AutomationPeer found = this.FindItem( ( startAfter == null ) ? null : this.PeerFromProvider( startAfter ), propertyId, value );
      return ( found == null ) ? null : this.ProviderFromPeer( found );
    }

    private readonly Group m_group;
  }

  /// <summary>
  /// The base of the peers that stand for rows.
  /// </summary>
  public abstract class RowBaseAutomationPeer : ContextualDataGridContentAutomationPeer
  {
  }

  /// <summary>
  /// The peer of one item: a data item that can be selected through the grid's selection.
  /// </summary>
  public class DataGridItemAutomationPeer : RowBaseAutomationPeer, IDataRowAutomationPeer, ISelectionItemProvider
  {
    public DataGridItemAutomationPeer( object item )
    {
      m_item = item;
    }

    public object Item
    {
      get { return m_item; }
    }

    private int ItemIndex
    {
      get
      {
        DataGridContext context = this.DataGridContext;
        return ( context == null ) ? -1 : context.Items.IndexOf( m_item );
      }
    }

    bool ISelectionItemProvider.IsSelected
    {
      get { return this.IsSelected( this.ItemIndex ); }
    }

    IRawElementProviderSimple ISelectionItemProvider.SelectionContainer
    {
      get
      {
        DataGridContextAutomationPeer contextPeer = this.DataGridContextPeer;
        return ( contextPeer == null ) ? null : this.ProviderFromPeer( contextPeer );
      }
    }

    void ISelectionItemProvider.Select()
    {
      this.SelectJustThisItem( m_item, this.ItemIndex );
    }

    void ISelectionItemProvider.AddToSelection()
    {
      this.AddItemToSelection( m_item, this.ItemIndex );
    }

    void ISelectionItemProvider.RemoveFromSelection()
    {
      this.RemoveItemFromSelection( m_item, this.ItemIndex );
    }

    protected override AutomationControlType GetAutomationControlTypeOverride()
    {
      return AutomationControlType.DataItem;
    }

    protected override string GetNameOverride()
    {
      return ( m_item == null ) ? string.Empty : m_item.ToString();
    }

    protected override string GetClassNameOverride()
    {
      return "DataRow";
    }

    protected override bool IsOffscreenOverride()
    {
      DataGridContext context = this.DataGridContext;
      return ( context == null ) || ( context.GetContainerFromItem( m_item ) == null );
    }

    protected override object GetPatternOverride( PatternInterface patternInterface )
    {
      if( patternInterface == PatternInterface.SelectionItem )
        return this;

      if( patternInterface == PatternInterface.ScrollItem )
        return new ScrollItemProvider( this );

      return null;
    }

    /// <summary>
    /// Scrolls the item's row into view through the grid.
    /// </summary>
    private sealed class ScrollItemProvider : IScrollItemProvider
    {
      public ScrollItemProvider( DataGridItemAutomationPeer owner )
      {
        m_owner = owner;
      }

      public void ScrollIntoView()
      {
        m_owner.BringIntoView( m_owner.Item );
      }

      private readonly DataGridItemAutomationPeer m_owner;
    }

    private readonly object m_item;
  }
}
