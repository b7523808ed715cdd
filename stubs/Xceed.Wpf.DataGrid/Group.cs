// Stand-in for Xceed DataGrid for WPF: a group of the grid's items and the statistics' formats, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// A group of a context's items, with its expanded state.
  /// </summary>
  public class Group : INotifyPropertyChanged
  {
    internal Group( DataGridContext dataGridContext, CollectionViewGroup collectionViewGroup )
    {
      m_dataGridContext = dataGridContext;
      m_collectionViewGroup = collectionViewGroup;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public DataGridContext DataGridContext
    {
      get { return m_dataGridContext; }
    }

    public CollectionViewGroup CollectionViewGroup
    {
      get { return m_collectionViewGroup; }
    }

    public object Value
    {
      get { return m_collectionViewGroup.Name; }
    }

    public bool IsExpanded
    {
      get
      {
        return m_isExpanded;
      }
      set
      {
        if( m_isExpanded == value )
          return;

        m_isExpanded = value;
        this.OnPropertyChanged( "IsExpanded" );
        this.OnPropertyChanged( "IsComputedExpanded" );
      }
    }

    /// <summary>
    /// Gets whether the group is expanded (the stand-in's groups have no collapsed parents).
    /// </summary>
    public bool IsComputedExpanded
    {
      get { return m_isExpanded; }
    }

    protected virtual void OnPropertyChanged( string propertyName )
    {
      PropertyChangedEventHandler handler = this.PropertyChanged;

      if( handler != null )
        handler( this, new PropertyChangedEventArgs( propertyName ) );
    }

    private readonly DataGridContext m_dataGridContext;
    private readonly CollectionViewGroup m_collectionViewGroup;
    private bool m_isExpanded = true;
  }

  /// <summary>
  /// Reads the items of a group.
  /// </summary>
  public static class GroupExtensions
  {
    /// <summary>
    /// Gets the items of the group and of its subgroups, in order.
    /// </summary>
    public static IEnumerable<object> GetLeafItems( Group group )
    {
      if( group == null )
        return Enumerable.Empty<object>();

      return GroupExtensions.GetLeafItems( group.CollectionViewGroup );
    }

    internal static IEnumerable<object> GetLeafItems( CollectionViewGroup group )
    {
      foreach( object item in group.Items )
      {
        CollectionViewGroup subGroup = item as CollectionViewGroup;

        if( subGroup == null )
        {
          yield return item;
        }
        else
        {
          foreach( object leaf in GroupExtensions.GetLeafItems( subGroup ) )
            yield return leaf;
        }
      }
    }
  }

  /// <summary>
  /// The text format of one statistic (by result name) in a context's stat cells.
  /// </summary>
  public class StatCellConfiguration : INotifyPropertyChanged
  {
    public StatCellConfiguration()
    {
    }

    public StatCellConfiguration( string resultPropertyName, string stringFormat, CultureInfo stringFormatCulture )
    {
      m_resultPropertyName = resultPropertyName;
      m_stringFormat = stringFormat;
      m_stringFormatCulture = stringFormatCulture;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public string ResultPropertyName
    {
      get { return m_resultPropertyName; }
      set { m_resultPropertyName = value; this.OnPropertyChanged( "ResultPropertyName" ); }
    }

    public string StringFormat
    {
      get { return m_stringFormat; }
      set { m_stringFormat = value; this.OnPropertyChanged( "StringFormat" ); }
    }

    public CultureInfo StringFormatCulture
    {
      get { return m_stringFormatCulture; }
      set { m_stringFormatCulture = value; this.OnPropertyChanged( "StringFormatCulture" ); }
    }

    protected virtual void OnPropertyChanged( string propertyName )
    {
      PropertyChangedEventHandler handler = this.PropertyChanged;

      if( handler != null )
        handler( this, new PropertyChangedEventArgs( propertyName ) );
    }

    private string m_resultPropertyName;
    private string m_stringFormat;
    private CultureInfo m_stringFormatCulture;
  }

  /// <summary>
  /// The stat cell formats of a context, reachable by result name.
  /// </summary>
  public class StatCellConfigurationCollection : ObservableCollection<StatCellConfiguration>
  {
    /// <summary>
    /// Gets the configuration of <paramref name="resultPropertyName"/>, or null.
    /// </summary>
    public StatCellConfiguration this[ string resultPropertyName ]
    {
      get { return this.FirstOrDefault( configuration => configuration.ResultPropertyName == resultPropertyName ); }
    }
  }
}
