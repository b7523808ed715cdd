using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.DataGrid.Converters;
using Xceed.Wpf.DataGrid.Views;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// A read-only cell that shows one named statistic of the group in StatContext. It sets Content
  /// directly and uses weak events to follow the group's PropertyChanged for that name and the
  /// context's StatCellConfigurations collection.
  /// </summary>
  public class StatCell : Cell, IWeakEventListener
  {
    public static readonly DependencyProperty ResultPropertyNameProperty;
    public static readonly DependencyProperty ResultConverterProperty;
    public static readonly DependencyProperty ResultConverterParameterProperty;
    public static readonly DependencyProperty ResultConverterCultureProperty;
    private static readonly DependencyPropertyKey IsContentBindingAlivePropertyKey;
    public static readonly DependencyProperty IsContentBindingAliveProperty;

    static StatCell()
    {
      // All four Result properties route to SetContent, which does nothing until the cell is
      // internally initialized and its content binding is alive.
      StatCell.ResultPropertyNameProperty = DependencyProperty.Register( "ResultPropertyName", typeof( string ), typeof( StatCell ), new UIPropertyMetadata( null, new PropertyChangedCallback( StatCell.OnSourcePropertyChanged ) ) );
      // The default converter is a single instance created here and shared as the metadata default
      // by every StatCell.
      StatCell.ResultConverterProperty = DependencyProperty.Register( "ResultConverter", typeof( IValueConverter ), typeof( StatCell ), new UIPropertyMetadata( new StatResultConverter(), new PropertyChangedCallback( StatCell.OnSourcePropertyChanged ) ) );
      StatCell.ResultConverterParameterProperty = DependencyProperty.Register( "ResultConverterParameter", typeof( object ), typeof( StatCell ), new UIPropertyMetadata( null, new PropertyChangedCallback( StatCell.OnSourcePropertyChanged ) ) );
      StatCell.ResultConverterCultureProperty = DependencyProperty.Register( "ResultConverterCulture", typeof( CultureInfo ), typeof( StatCell ), new UIPropertyMetadata( null, new PropertyChangedCallback( StatCell.OnSourcePropertyChanged ) ) );
      StatCell.IsContentBindingAlivePropertyKey = DependencyProperty.RegisterReadOnly( "IsContentBindingAlive", typeof( bool ), typeof( StatCell ), new PropertyMetadata( false ) );
      StatCell.IsContentBindingAliveProperty = StatCell.IsContentBindingAlivePropertyKey.DependencyProperty;

      // Overriding StatContext metadata lets a cell move its PropertyChanged subscription when it
      // is moved to another group.
      DataGridControl.StatContextPropertyKey.OverrideMetadata( typeof( StatCell ), new FrameworkPropertyMetadata( new PropertyChangedCallback( StatCell.OnStatContextChanged ) ) );
    }

    public StatCell()
    {
      // The value is computed, so the cell is never editable.
      this.ReadOnly = true;
    }

    public string ResultPropertyName
    {
      get
      {
        return ( string )this.GetValue( StatCell.ResultPropertyNameProperty );
      }
      set
      {
        this.SetValue( StatCell.ResultPropertyNameProperty, value );
      }
    }

    public IValueConverter ResultConverter
    {
      get
      {
        return ( IValueConverter )this.GetValue( StatCell.ResultConverterProperty );
      }
      set
      {
        this.SetValue( StatCell.ResultConverterProperty, value );
      }
    }

    public object ResultConverterParameter
    {
      get
      {
        return this.GetValue( StatCell.ResultConverterParameterProperty );
      }
      set
      {
        this.SetValue( StatCell.ResultConverterParameterProperty, value );
      }
    }

    public CultureInfo ResultConverterCulture
    {
      get
      {
        return ( CultureInfo )GetValue( StatCell.ResultConverterCultureProperty );
      }
      set
      {
        SetValue( StatCell.ResultConverterCultureProperty, value );
      }
    }

    protected internal override bool CanBeRecycled
    {
      get
      {
        // Only a cell without a ResultPropertyName can be recycled.
        return ( this.ResultPropertyName == null );
      }
    }

    internal override bool CanBeCollapsed
    {
      get
      {
        var column = this.ParentColumn;

        // There is no ParentColumn when the StatCell is contained in the StatsPanel.
        if( column == null )
          return true;

        // The cell is not collapsed while its column is being dragged with animation.
        return !TableflowView.GetIsBeingDraggedAnimated( column );
      }
    }

    protected internal override bool HasAliveContentBinding
    {
      get
      {
        return this.IsContentBindingAlive;
      }
    }

    public bool IsContentBindingAlive
    {
      get
      {
        return ( bool )this.GetValue( StatCell.IsContentBindingAliveProperty );
      }
    }

    void SetIsContentBindingAlive( bool value )
    {
      this.SetValue( StatCell.IsContentBindingAlivePropertyKey, value );
    }

    protected internal override void PrepareContainer( DataGridContext dataGridContext, object item )
    {
      // This is an override called for a recycled cell. It's not about recycling the item (which is always null for a StatCell).
      // However, when a StatCell already has an alive content binding (event subscription, StatCellConfiguration subscription), 
      // this override ends up "overwriting" the values that were properly set in AddContentBinding(), which is called directly after this method.

      // Therefore, we call SetContent() here if the cell has even been internaly initialized.
      if( this.IsInternalyInitialized )
      {
        SetContent( true, dataGridContext );
      }

      // A StatCell has no item, so null is passed on.
      base.PrepareContainer( dataGridContext, null );
    }

    protected internal override void ClearContainer()
    {
      base.ClearContainer();
      this.RemoveContentBinding();
    }

    protected internal override void PrepareDefaultStyleKey( ViewBase view )
    {
      object styleKey = view.GetDefaultStyleKey( typeof( StatCell ) );

      if( object.Equals( this.DefaultStyleKey, styleKey ) )
        return;

      this.DefaultStyleKey = styleKey;
    }

    // This method does not create a binding, but keeps existing variable names
    // for compatibility sake.
    protected internal override void AddContentBinding( DataGridContext dataGridContext, Row parentRow, ColumnBase parentColumn )
    {
      if( this.IsInternalyInitialized == false )
      {
        // Needed because we must execute the InitializeInstance() which 
        // calls the StatResultConverter.Configuration where the ResultConverterCulture is set to the culture from the settings when null.
        this.Initialize( dataGridContext, parentRow, parentColumn );
      }

      // Needed to execute PrepareContainer() when a StatCell was prepared as a not visible column and it is now visible.
      if( !this.IsContainerPrepared || this.IsContainerPartiallyCleared )
      {
        this.PrepareContainer( dataGridContext, parentRow.DataContext );
      }

      base.AddContentBinding( dataGridContext, parentRow, parentColumn );

      // Passing true skips recomputation when the content is already alive, but the cell is still
      // marked alive and made visible.
      this.SetContent( true, dataGridContext );
    }

    protected internal override void RemoveContentBinding()
    {
      base.RemoveContentBinding();

      // The Content can only be alive if the binding to the StatContext kicked-in
      if( this.IsContentBindingAlive )
      {
        var path = this.ResultPropertyName;

        if( path != null )
        {
          // Unregisters with the same path that was used when registering in SetContent or
          // OnStatContextChanged.
          var statContext = this.GetValue( DataGridControl.StatContextProperty ) as DataGridCollectionViewGroup;

          // Unregister from PropertyChanged
          PropertyChangedEventManager.RemoveListener( statContext, this, path );
        }
      }

      // Remove our content for performance reason
      this.Visibility = Visibility.Collapsed;
      // Clearing the flag after unsubscribing lets the next SetContent subscribe again.
      this.ClearValue( IsContentBindingAlivePropertyKey );
      this.ClearValue( ContentControl.ContentProperty );
    }

    protected internal override void CleanUpOnRemove()
    {
      if( m_isCollectionChangedRegistered )
      {
        // The flag is cleared first, so a repeated call does not remove the listener twice.
        m_isCollectionChangedRegistered = false;

        var dataGridContext = DataGridControl.GetDataGridContext( this );

        if( dataGridContext != null )
        {
          CollectionChangedEventManager.RemoveListener( dataGridContext.StatCellConfigurations, this );
        }
      }

      if( m_currentStatCellConfiguration != null )
      {
        m_currentStatCellConfiguration.PropertyChanged -= this.OnStatCellConfigurationPropertyChanged;
        m_currentStatCellConfiguration = null;
      }

      // Remove the Content and IsContentBindingAlive
      // Needed because a StatCell will never be recycled if the property Visibilty = Visible.
      this.RemoveContentBinding();

      base.CleanUpOnRemove();
    }

    private void SetContent()
    {
      // If the cell has not been initialized or the binding has not even been added, then this is useless.
      if( this.IsInternalyInitialized == false || this.IsContentBindingAlive == false )
        return;

      // Passes false to force recomputation even though the content is already alive.
      this.SetContent( false, DataGridControl.GetDataGridContext( this ) );
    }

    private void SetContent( bool checkIfIsContentBindingAlive, DataGridContext dataGridContext )
    {
      bool isContentBindingAlive = this.IsContentBindingAlive;

      // Recomputes when forced or when not yet alive. Otherwise the cell is only marked alive and
      // made visible.
      if( ( checkIfIsContentBindingAlive == false ) || ( isContentBindingAlive == false ) )
      {
        var path = this.ResultPropertyName;

        // We could use a binding for setting the Content, but this implementation is MUCH faster since we don't fire thousands of bindings.
        if( path != null )
        {
          var statContext = this.GetValue( DataGridControl.StatContextProperty ) as DataGridCollectionViewGroup;

          // With no group, the method returns before IsContentBindingAlive is set, so the cell
          // stays not alive and its Visibility is left unchanged.
          if( statContext == null )
          {
            this.ClearValue( ContentControl.ContentProperty );
            return;
          }

          // Subscribes only when not already alive, so each alive period holds one listener.
          // RemoveContentBinding and OnStatContextChanged take care of unsubscribing.
          if( isContentBindingAlive == false )
          {
            // Register to PropertyChanged if not alive
            PropertyChangedEventManager.AddListener( statContext, this, path );
          }

          object content = statContext.GetStatFunctionValue( path );

          // The converter, parameter and culture are cached in fields so that UpdateContent and
          // ResetContentOnStatContextChanged reuse them without reading the dependency properties.
          m_resultConverter = this.ResultConverter;

          if( m_resultConverter != null )
          {
            m_resultConverterParameter = this.ResultConverterParameter;
            m_resultConverterCulture = this.ResultConverterCulture;

            // Only use the DataGridContext's settings if user didn't set the ones specific to this cell.
            if( ( m_resultConverterParameter == null ) || ( m_resultConverterCulture == null ) )
            {
              // To get the DataGridContext's settings, we will get a StatCellConfiguration from the DataGridContext for the given path.
              this.SetStringFormat( path, dataGridContext );
            }

            content = m_resultConverter.Convert(
            content,
            typeof( string ),
            m_resultConverterParameter,
            m_resultConverterCulture );
          }

          this.Content = content;
        }
        else
        {
          this.ClearValue( ContentControl.ContentProperty );
        }
      }

      // The cell is marked alive even when there is no path, so later calls do not recompute until
      // the binding is removed.
      this.SetIsContentBindingAlive( true );
      // Undoes the Collapsed value set by RemoveContentBinding.
      this.ClearValue( VisibilityProperty );
    }

    /// <summary>
    /// Uses the converter settings cached by the last SetContent; changes to the Result properties
    /// reach the cell through SetContent instead.
    /// </summary>
    private void UpdateContent()
    {
      var path = this.ResultPropertyName;

      if( path != null )
      {
        var statContext = this.GetValue( DataGridControl.StatContextProperty ) as DataGridCollectionViewGroup;

        object content = statContext.GetStatFunctionValue( path );

        if( m_resultConverter != null )
        {
          content = m_resultConverter.Convert(
                  content,
                  typeof( string ),
                  m_resultConverterParameter,
                  m_resultConverterCulture );
        }

        this.Content = content;
      }
    }
    
    /// <summary>
    /// Called after the listeners have moved to the new group; a null group clears the content.
    /// </summary>
    private void ResetContentOnStatContextChanged( DataGridCollectionViewGroup statContext, string resultPropertyName )
    {
      if( statContext != null )
      {
        object content = statContext.GetStatFunctionValue( resultPropertyName );

        if( m_resultConverter != null )
        {
          content = m_resultConverter.Convert(
                  content,
                  typeof( string ),
                  m_resultConverterParameter,
                  m_resultConverterCulture );
        }

        this.Content = content;
      }
      else
      {
        this.ClearValue( ContentControl.ContentProperty );
      }
    }

    void SetStringFormat( string resultPropertyName, DataGridContext dataGridContext )
    {
      // Register to changes to be able to "catch" the addition of the StatCellConfiguration that was null here.
      if( dataGridContext != null )
      {
        // It will only register once because of this m_isCollectionChangedRegistered.
        if( m_isCollectionChangedRegistered == false )
        {
          // Through the weak event manager, the configurations collection does not keep this cell
          // alive.
          CollectionChangedEventManager.AddListener( dataGridContext.StatCellConfigurations, this );
          m_isCollectionChangedRegistered = true;
        }

        // The result is null when no configuration exists for the name; the collection listener
        // calls SetContent again if one is added later.
        var currentStatCellConfiguration = dataGridContext.StatCellConfigurations[ resultPropertyName ];

        if( currentStatCellConfiguration != m_currentStatCellConfiguration )
        {
          if( m_currentStatCellConfiguration != null )
          {
            // Remove handler in case the StatResult is changed by another result (the property changed handler will have to be registered for the new StatResult.)
            m_currentStatCellConfiguration.PropertyChanged -= this.OnStatCellConfigurationPropertyChanged;
          }

          m_currentStatCellConfiguration = currentStatCellConfiguration;

          if( m_currentStatCellConfiguration != null )
          {
            m_currentStatCellConfiguration.PropertyChanged += this.OnStatCellConfigurationPropertyChanged;
          }
        }

        // No statCell configuration for this ResultPropertyName
        if( m_currentStatCellConfiguration == null )
          return;

        // We only want to use the value from the datagridcontext (if available)
        if( m_resultConverterParameter == null )
        {
          // Only values the cell left null are filled in. For example, a cell with its own culture
          // and no parameter takes just the configuration's StringFormat.
          m_resultConverterParameter = m_currentStatCellConfiguration.StringFormat;
        }

        if( m_resultConverterCulture == null )
        {
          m_resultConverterCulture = m_currentStatCellConfiguration.StringFormatCulture;
        }
      }
    }

    private void OnStatCellConfigurationPropertyChanged( object sender, PropertyChangedEventArgs e )
    {
      // Re-runs SetContent so a changed StringFormat or culture is applied, which does nothing
      // unless the content is alive.
      this.SetContent();
    }

    private static void OnSourcePropertyChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
    {
      StatCell statCell = sender as StatCell;

      // The cast holds because these callbacks are registered only on StatCell properties.
      statCell.SetContent();
    }

    private static void OnStatContextChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
    {
      StatCell statCell = sender as StatCell;

      // A cell that is not alive holds no group subscription; SetContent will subscribe when the
      // binding is added.
      if( statCell.IsContentBindingAlive == false )
        return;

      var statPath = statCell.ResultPropertyName;

      if( statPath == null )
        return;

      var oldStatContext = e.OldValue as DataGridCollectionViewGroup;

      if( oldStatContext != null )
      {
        // Unregister from PropertyChanged for the old item (if it's still in the DataContext of the Cell).
        PropertyChangedEventManager.RemoveListener( oldStatContext, statCell, statPath );
      }

      var newStatContext = e.NewValue as DataGridCollectionViewGroup;

      if( newStatContext != null )
      {
        PropertyChangedEventManager.AddListener( newStatContext, statCell, statPath );
      }

      statCell.ResetContentOnStatContextChanged( newStatContext, statPath );
    }

    protected override bool OnReceivedWeakEvent( Type managerType, object sender, EventArgs e )
    {
      // CollectionChanged comes only from the StatCellConfigurations registration, so the
      // converter settings are re-read.
      if( managerType == typeof( CollectionChangedEventManager ) )
      {
        // Tries to get the StatCellConfiguration from the DataGridContext
        // it will use the setting or the default behavior.
        this.SetContent();

        return true;
      }

      if( managerType == typeof( PropertyChangedEventManager ) )
      {
        // Only PropertyChanged events from the group are handled here; anything else goes to the
        // base class.
        if( sender is DataGridCollectionViewGroup )
        {
          this.UpdateContent();

          return true;
        }
      }

      return base.OnReceivedWeakEvent( managerType, sender, e );
    }

    private StatCellConfiguration m_currentStatCellConfiguration;
    private bool m_isCollectionChangedRegistered;
    private IValueConverter m_resultConverter;
    private object m_resultConverterParameter;
    private CultureInfo m_resultConverterCulture;
  }
}
