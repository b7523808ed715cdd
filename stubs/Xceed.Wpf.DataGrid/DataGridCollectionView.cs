// Stand-in for Xceed DataGrid for WPF: the grid's collection view, its source and its groups with statistics, written from this program's calls.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Xceed.Wpf.DataGrid.Stats;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// A sortable, filterable, groupable view over a list, with statistical functions computed over
  /// its items (<see cref="RootGroup"/>).
  /// </summary>
  public class DataGridCollectionView : ListCollectionView
  {
    public DataGridCollectionView( IEnumerable collection )
      : this( collection, null )
    {
    }

    public DataGridCollectionView( IEnumerable collection, Type itemType )
      : base( DataGridCollectionView.AsList( collection ) )
    {
      m_itemType = itemType;
      m_statFunctions = new ObservableCollection<StatFunction>();
      m_statFunctions.CollectionChanged += ( sender, e ) => this.RootGroup.RefreshStatistics();
    }

    /// <summary>
    /// Gets the type of the items, if given, which defines the source properties of the functions.
    /// </summary>
    public Type ItemType
    {
      get { return m_itemType; }
    }

    /// <summary>
    /// Gets the statistical functions computed over the items.
    /// </summary>
    public ObservableCollection<StatFunction> StatFunctions
    {
      get { return m_statFunctions; }
    }

    /// <summary>
    /// Gets the group of all items of the view, which publishes the functions' results.
    /// </summary>
    public DataGridCollectionViewGroup RootGroup
    {
      get
      {
        if( m_rootGroup == null )
        {
          m_rootGroup = new DataGridCollectionViewGroup( this, null );
        }

        return m_rootGroup;
      }
    }

    protected override void OnCollectionChanged( NotifyCollectionChangedEventArgs args )
    {
      base.OnCollectionChanged( args );

      if( m_rootGroup != null )
      {
        m_rootGroup.RefreshStatistics();
      }
    }

    private static IList AsList( IEnumerable collection )
    {
      if( collection == null )
        throw new ArgumentNullException( "collection" );

      return ( collection as IList ) ?? collection.Cast<object>().ToList();
    }

    private readonly Type m_itemType;
    private readonly ObservableCollection<StatFunction> m_statFunctions;
    private DataGridCollectionViewGroup m_rootGroup;
  }

  /// <summary>
  /// A group of a <see cref="DataGridCollectionView"/> (all its items, or one of its groups); its
  /// statistics are read by result name and announced through PropertyChanged when items change.
  /// </summary>
  public class DataGridCollectionViewGroup : CollectionViewGroup
  {
    internal DataGridCollectionViewGroup( DataGridCollectionView view, CollectionViewGroup group )
      : base( ( group == null ) ? null : group.Name )
    {
      m_view = view;
      m_group = group;
    }

    public override bool IsBottomLevel
    {
      get { return ( m_group == null ) || m_group.IsBottomLevel; }
    }

    /// <summary>
    /// Gets the value of the function whose ResultPropertyName is <paramref name="propertyName"/>
    /// over this group's items; a function that fails gives its exception, an unknown name null.
    /// </summary>
    public object GetStatFunctionValue( string propertyName )
    {
      StatFunction function = m_view.StatFunctions.FirstOrDefault( f => f.ResultPropertyName == propertyName );

      if( function == null )
        return null;

      try
      {
        StatFunction instance = ( StatFunction )Activator.CreateInstance( function.GetType() );
        instance.InitializeFromInstance( function );

        return StatFunctionEvaluator.Evaluate( instance, this.GetLeafItems(), m_view.ItemType ).Value;
      }
      catch( Exception exception )
      {
        return exception;
      }
    }

    internal void RefreshStatistics()
    {
      this.ProtectedItems.Clear();

      foreach( object item in this.GetLeafItems() )
      {
        this.ProtectedItems.Add( item );
      }

      foreach( StatFunction function in m_view.StatFunctions )
      {
        this.OnPropertyChanged( new PropertyChangedEventArgs( function.ResultPropertyName ) );
      }
    }

    private IEnumerable GetLeafItems()
    {
      return ( m_group == null ) ? m_view.Cast<object>().ToList() : GroupExtensions.GetLeafItems( m_group ).ToList();
    }

    private readonly DataGridCollectionView m_view;
    private readonly CollectionViewGroup m_group;
  }

  /// <summary>
  /// A CollectionViewSource whose view is a <see cref="DataGridCollectionView"/>.
  /// </summary>
  public class DataGridCollectionViewSource : CollectionViewSource
  {
    public DataGridCollectionViewSource()
    {
      this.CollectionViewType = typeof( DataGridCollectionView );
    }
  }
}
