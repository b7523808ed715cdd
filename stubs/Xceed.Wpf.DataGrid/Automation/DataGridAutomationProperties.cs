// Stand-in for Xceed DataGrid for WPF: the automation property store of the grid's automation peers, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Automation;
using System.Windows.Automation.Peers;

namespace Xceed.Wpf.DataGrid.Automation
{
  internal delegate void DataGridAutomationPropertyChangedCallback( AutomationPeer sender, DataGridAutomationPropertyChangedEventArgs e );

  /// <summary>
  /// A value stored per peer by <see cref="DataGridAutomationPropertyManager"/>.
  /// </summary>
  internal sealed class DataGridAutomationProperty
  {
    internal DataGridAutomationProperty( Type propertyType, object defaultValue, DataGridAutomationPropertyMetadata metadata )
    {
      this.PropertyType = propertyType;
      this.DefaultValue = defaultValue;
      this.Metadata = metadata;
    }

    public Type PropertyType { get; private set; }

    public object DefaultValue { get; private set; }

    public DataGridAutomationPropertyMetadata Metadata { get; private set; }
  }

  /// <summary>
  /// The old and new value of a changed <see cref="DataGridAutomationProperty"/>.
  /// </summary>
  internal sealed class DataGridAutomationPropertyChangedEventArgs : EventArgs
  {
    public DataGridAutomationPropertyChangedEventArgs( DataGridAutomationProperty property, object oldValue, object newValue )
    {
      this.Property = property;
      this.OldValue = oldValue;
      this.NewValue = newValue;
    }

    public DataGridAutomationProperty Property { get; private set; }

    public object OldValue { get; private set; }

    public object NewValue { get; private set; }
  }

  /// <summary>
  /// What a change of the property does: which UI Automation properties are raised on the peer,
  /// whether the callbacks run, and whether values are compared by reference.
  /// </summary>
  internal sealed class DataGridAutomationPropertyMetadataOptions
  {
    public DataGridAutomationPropertyMetadataOptions( params AutomationProperty[] automationProperties )
    {
      this.AutomationProperties = ( automationProperties ?? new AutomationProperty[ 0 ] ).ToArray();
      this.InvokeCallbacks = true;
    }

    public DataGridAutomationPropertyMetadataOptions( bool invokeCallbacks, bool compareByReference )
    {
      this.AutomationProperties = new AutomationProperty[ 0 ];
      this.InvokeCallbacks = invokeCallbacks;
      this.CompareByReference = compareByReference;
    }

    public AutomationProperty[] AutomationProperties { get; private set; }

    public bool InvokeCallbacks { get; private set; }

    public bool CompareByReference { get; private set; }
  }

  internal sealed class DataGridAutomationPropertyMetadata
  {
    public DataGridAutomationPropertyMetadata( DataGridAutomationPropertyMetadataOptions options )
      : this( options, new DataGridAutomationPropertyChangedCallback[ 0 ] )
    {
    }

    public DataGridAutomationPropertyMetadata( DataGridAutomationPropertyMetadataOptions options, DataGridAutomationPropertyChangedCallback changedCallback )
      : this( options, new[] { changedCallback } )
    {
    }

    public DataGridAutomationPropertyMetadata( DataGridAutomationPropertyMetadataOptions options, DataGridAutomationPropertyChangedCallback changedCallback, DataGridAutomationPropertyChangedCallback notifyCallback )
      : this( options, new[] { changedCallback, notifyCallback } )
    {
    }

    private DataGridAutomationPropertyMetadata( DataGridAutomationPropertyMetadataOptions options, DataGridAutomationPropertyChangedCallback[] callbacks )
    {
      this.Options = options ?? new DataGridAutomationPropertyMetadataOptions();
      this.Callbacks = callbacks.Where( callback => callback != null ).ToArray();
    }

    public DataGridAutomationPropertyMetadataOptions Options { get; private set; }

    public DataGridAutomationPropertyChangedCallback[] Callbacks { get; private set; }
  }

  /// <summary>
  /// Stores a peer's property values. A value read with overrideOldValue is remembered as the
  /// value automation clients saw; when it changes later, the metadata's UI Automation properties
  /// are raised on the peer with that seen value as the old value.
  /// </summary>
  internal sealed class DataGridAutomationPropertyManager
  {
    public DataGridAutomationPropertyManager( AutomationPeer owner )
    {
      if( owner == null )
        throw new ArgumentNullException( "owner" );

      m_owner = owner;
    }

    public static DataGridAutomationProperty Register<T>( DataGridAutomationPropertyMetadata metadata )
    {
      return DataGridAutomationPropertyManager.Register<T>( default( T ), metadata );
    }

    public static DataGridAutomationProperty Register<T>( T defaultValue, DataGridAutomationPropertyMetadata metadata )
    {
      return new DataGridAutomationProperty( typeof( T ), defaultValue, metadata );
    }

    public object GetValue( DataGridAutomationProperty property, bool overrideOldValue )
    {
      Entry entry;
      object value = m_entries.TryGetValue( property, out entry ) ? entry.Value : property.DefaultValue;

      if( overrideOldValue )
      {
        if( entry == null )
        {
          entry = new Entry { Value = value };
          m_entries.Add( property, entry );
        }

        entry.SeenValue = value;
        entry.IsSeen = true;
      }

      return value;
    }

    public void SetValue( DataGridAutomationProperty property, object value )
    {
      Entry entry;

      if( !m_entries.TryGetValue( property, out entry ) )
      {
        entry = new Entry { Value = property.DefaultValue };
        m_entries.Add( property, entry );
      }

      object oldValue = entry.Value;
      DataGridAutomationPropertyMetadataOptions options = property.Metadata.Options;
      bool same = options.CompareByReference ? object.ReferenceEquals( oldValue, value ) : object.Equals( oldValue, value );

      if( same )
        return;

      entry.Value = value;

      if( options.InvokeCallbacks )
      {
        DataGridAutomationPropertyChangedEventArgs args = new DataGridAutomationPropertyChangedEventArgs( property, oldValue, value );

        foreach( DataGridAutomationPropertyChangedCallback callback in property.Metadata.Callbacks )
        {
          callback( m_owner, args );
        }
      }

      if( entry.IsSeen )
      {
        foreach( AutomationProperty automationProperty in options.AutomationProperties )
        {
          m_owner.RaisePropertyChangedEvent( automationProperty, entry.SeenValue, value );
        }

        entry.SeenValue = value;
      }
    }

    private sealed class Entry
    {
      public object Value;
      public object SeenValue;
      public bool IsSeen;
    }

    private readonly AutomationPeer m_owner;
    private readonly Dictionary<DataGridAutomationProperty, Entry> m_entries = new Dictionary<DataGridAutomationProperty, Entry>();
  }
}
