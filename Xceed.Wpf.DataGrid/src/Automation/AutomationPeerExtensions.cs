/*
 * Extension helpers let the data grid's UI Automation peers invalidate themselves, scroll an item
 * into view, search rows by an automation property, and change selection for an automation client.
 * The two FindItem overloads walk either a context's flat item list or a group's leaf items. For
 * each item they get a peer through the context peer and test it with IsItemFound, which reads a
 * value through TryGetPropertyValue and compares it after type conversion. Both searches reset the
 * children cache up the EventsSource chain when they finish, match or not. Selection helpers wrap
 * each change in a Begin/End pair on the control's SelectionChangerManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Xceed.Wpf.DataGrid.Automation
{
   internal static class AutomationPeerExtensions
   {
      /// <summary>
      /// Resets the children cache on this peer, then on each peer reached by following
      /// EventsSource, so a peer that forwards its events to another also gets that peer refreshed;
      /// the walk stops at the first peer whose EventsSource is null.
      /// </summary>
      internal static void RefreshChildrenCache( this AutomationPeer source )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         var currentPeer = source;
         while( currentPeer != null )
         {
            currentPeer.ResetChildrenCache();
            currentPeer = currentPeer.EventsSource;
         }
      }

      /// <summary>
      /// Same walk as RefreshChildrenCache, but calls InvalidatePeer on each peer of the
      /// EventsSource chain instead of resetting children.
      /// </summary>
      internal static void RefreshPeer( this AutomationPeer source )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         var currentPeer = source;
         while( currentPeer != null )
         {
            currentPeer.InvalidatePeer();
            currentPeer = currentPeer.EventsSource;
         }
      }

      /// <summary>
      /// Both public overloads pass force as true, so if the item can't be scrolled to right away
      /// the attempt is queued once on the dispatcher.
      /// </summary>
      internal static void BringIntoView( this ContextualDataGridContentAutomationPeer source, object item )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         BringIntoView( source.DataGridContext, item, true );
      }

      internal static void BringIntoView( this ContextualDataGridElementAutomationPeer source, object item )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         BringIntoView( source.DataGridContext, item, true );
      }

      /// <summary>
      /// Returns the first item peer after startAfter whose property matches value, or null;
      /// propertyId 0 matches any peer, so 0 with a null startAfter yields the first item's peer.
      /// </summary>
      internal static AutomationPeer FindItem( this DataGridContextAutomationPeer source, AutomationPeer startAfter, int propertyId, object value )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         // Rejects ids that TryGetPropertyValue can't read before any item peer is built.
         if( ( propertyId != 0 ) && ( ! IsPropertySupportedForExtraction( propertyId ) ) )
            throw new ArgumentException( "Property not supported" );

         try
         {
            var dataGridContextItems = source.DataGridContext.Items;

            if( ( dataGridContextItems == null ) || ( dataGridContextItems.Count <= 0 ) )
               return null;

            var startIndex = 0;

            if( startAfter != null )
            {
               var startAfterPeer = startAfter as IDataRowAutomationPeer;
               // A startAfter that isn't a data row peer, or whose item is no longer in the list,
               // ends the search with null rather than restarting from the top.
               if( ( startAfterPeer == null ) || ( startAfterPeer.Item == null ) )
                  return null;

               startIndex = dataGridContextItems.IndexOf( startAfterPeer.Item );
               if( startIndex < 0 )
                  return null;

               // Example: if startAfter's item sits at index 3, the loop starts at 4; with 5 items
               // only index 4 is checked.
               startIndex++; // start after
            }

            for( var i = startIndex; i < dataGridContextItems.Count; i++ )
            {
               // Items are tested in list order and the first match wins.
               var itemPeer = source.GetItemPeer( dataGridContextItems.GetItemAt( i ) );
               if( IsItemFound( itemPeer, propertyId, value ) )
                  return itemPeer;
            }
         }
         finally
         {
            // Runs on every exit path, including early returns and exceptions from GetItemPeer or
            // the comparisons.
            RefreshChildrenCache( source );
         }

         return null;
      }

      /// <summary>
      /// Group version of the search: it walks the group's leaf items in enumeration order and only
      /// considers items whose own group is expanded, so items in collapsed groups are never
      /// returned.
      /// </summary>
      internal static AutomationPeer FindItem( this DataGridGroupAutomationPeer source, AutomationPeer startAfter, int propertyId, object value )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         if( ( propertyId != 0 ) && ( ! IsPropertySupportedForExtraction( propertyId ) ) )
            throw new ArgumentException( "Property not supported" );

         try
         {
            var dataGridContextPeer = source.DataGridContextPeer;
            var dataGridContext = source.DataGridContext;
            if( dataGridContext == null )
               return null;

            // The using block disposes the enumerator; an empty group returns null as soon as the
            // first MoveNext fails.
            using( var itemEnumerator = GroupExtensions.GetLeafItems( source.Group ).GetEnumerator() )
            {
               if( ! itemEnumerator.MoveNext() )
                  return null;

               if( startAfter != null )
               {
                  var startAfterPeer = startAfter as IDataRowAutomationPeer;
                  if( startAfterPeer == null )
                     return null;

                  var startAfterItem = startAfterPeer.Item;
                  if( startAfterItem == null )
                     return null;

                  // Advances until the enumerator sits on startAfter's item, compared with
                  // object.Equals; if that item isn't among this group's leaves, the search
                  // returns null.
                  while( ! object.Equals( itemEnumerator.Current, startAfterItem ) )
                  {
                     if( ! itemEnumerator.MoveNext() )
                        return null;
                  }

                  var startAfterItemParentGroup = dataGridContext.GetGroupFromItem( startAfterItem );
                  // When startAfter's own group is missing or collapsed, the search ends with null
                  // instead of continuing past it.
                  if( ( startAfterItemParentGroup == null ) || ( ! startAfterItemParentGroup.IsComputedExpanded ) )
                     return null;

                  // Steps past startAfter so the loop below begins on the next leaf; if startAfter
                  // was the last leaf, nothing is left to search.
                  if( ! itemEnumerator.MoveNext() )
                     return null;
               }

               // A do-while fits here because the enumerator already points at a valid item,
               // either from the first MoveNext or from the step past startAfter.
               do
               {
                  var itemParentGroup = dataGridContext.GetGroupFromItem( itemEnumerator.Current );
                  if( ( itemParentGroup != null ) && ( itemParentGroup.IsComputedExpanded ) )
                  {
                     var itemPeer = dataGridContextPeer.GetItemPeer( itemEnumerator.Current );
                     if( IsItemFound( itemPeer, propertyId, value ) )
                        return itemPeer;
                  }
               }
               while( itemEnumerator.MoveNext() );
            }
         }
         finally
         {
            RefreshChildrenCache( source );
         }

         return null;
      }

      /// <summary>
      /// Selection is looked up by index in the context's SelectedItemsStore, not by item, so
      /// itemIndex must match the context's item order; a missing context counts as not selected.
      /// </summary>
      internal static bool IsSelected( this RowBaseAutomationPeer source, int itemIndex )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         var dataGridContext = source.DataGridContext;
         return ( ( dataGridContext != null ) && ( dataGridContext.SelectedItemsStore.Contains( itemIndex ) ) );
      }

      /// <summary>
      /// Replaces the whole selection with this item; a null item or missing context does nothing.
      /// </summary>
      internal static void SelectJustThisItem( this RowBaseAutomationPeer source, object item, int itemIndex )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         var dataGridContext = source.DataGridContext;
         if( ( item == null ) || ( dataGridContext == null ) )
            return;

         var dataGridControl = dataGridContext.DataGridControl;

         // End sits in finally so the Begin/End pair stays balanced even if the selection call
         // throws.
         dataGridControl.SelectionChangerManager.Begin();
         try
         {
            dataGridControl.SelectionChangerManager.SelectJustThisItem( dataGridContext, itemIndex, item );
         }
         finally
         {
            dataGridControl.SelectionChangerManager.End( false, true, true );
         }
      }

      internal static void AddItemToSelection( this RowBaseAutomationPeer source, object item, int itemIndex )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         var dataGridContext = source.DataGridContext;
         if( ( item == null ) || ( dataGridContext == null ) )
            return;

         var dataGridControl = dataGridContext.DataGridControl;

         // In single selection mode, adding a different item while one is selected throws.
         // Re-adding the already selected item (compared by reference) is allowed, as is adding
         // when nothing is selected.
         if( ( dataGridControl.SelectionModeToUse == DataGridSelectionMode.Single )
             && ( dataGridControl.SelectedItem != null )
             && ( dataGridControl.SelectedItem != item ) )
         {
            throw new InvalidOperationException( "An attempt was made to select more than 1 item." );
         }

         dataGridControl.SelectionChangerManager.Begin();
         try
         {
            // The range covers just itemIndex and carries the item with it.
            dataGridControl.SelectionChangerManager.SelectItems( dataGridContext, new SelectionRangeWithItems( itemIndex, item ) );
         }
         finally
         {
            dataGridControl.SelectionChangerManager.End( false, true, true );
         }
      }

      /// <summary>
      /// Removes only this index and item from the selection; other selected items stay, and a null
      /// item or missing context does nothing.
      /// </summary>
      internal static void RemoveItemFromSelection( this RowBaseAutomationPeer source, object item, int itemIndex )
      {
         if( source == null )
            throw new ArgumentNullException( "source" );

         var dataGridContext = source.DataGridContext;
         if( ( item == null ) || ( dataGridContext == null ) )
            return;

         var dataGridControl = dataGridContext.DataGridControl;

         dataGridControl.SelectionChangerManager.Begin();
         try
         {
            dataGridControl.SelectionChangerManager.UnselectItems( dataGridContext, new SelectionRangeWithItems( itemIndex, item ) );
         }
         finally
         {
            dataGridControl.SelectionChangerManager.End( false, true, true );
         }
      }

      /// <summary>
      /// Scrolls at once only when called on the UI thread with the context's containers generated.
      /// Otherwise, if force is set, it re-queues itself at Loaded priority with force false, so at
      /// most one retry happens and a second miss is dropped.
      /// </summary>
      private static void BringIntoView( DataGridContext dataGridContext, object item, bool force )
      {
         if( ( item == null ) || ( dataGridContext == null ) )
            return;

         var dataGridControl = dataGridContext.DataGridControl;
         var dispatcher = dataGridControl.Dispatcher;

         if( ( dispatcher.CheckAccess() )
             && ( dataGridContext.CustomItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated ) )
         {
            dataGridControl.BringItemIntoViewHelper( dataGridContext, item );
         }
         else if( force )
         {
            dispatcher.BeginInvoke( new Action<DataGridContext, object, bool>( BringIntoView ), System.Windows.Threading.DispatcherPriority.Loaded, dataGridContext, item, false );
         }
      }

      /// <summary>
      /// propertyId 0 matches any non-null peer; otherwise the peer's value is read and compared
      /// with value, where two nulls are equal and a single null is a mismatch.
      /// </summary>
      private static bool IsItemFound( AutomationPeer source, int propertyId, object value )
      {
         if( source == null )
            return false;

         if( propertyId == 0 )
            return true;

         object sourceValue;
         if( ! TryGetPropertyValue( source, propertyId, out sourceValue ) )
            return false;

         if( ( sourceValue == null ) || ( value == null ) )
            return ( sourceValue == value );

         try
         {
            object convertedValue;
            var valueType = value.GetType();
            var sourceValueType = sourceValue.GetType();

            // First tries converting the client's value to the peer value's type with the value
            // type's converter, then falls back to the peer type's converter converting from the
            // value type; for example, the string "True" against a bool IsSelected is converted by
            // the bool converter and compared as true.
            var converter = TypeDescriptor.GetConverter( valueType );
            if( ( converter != null ) && ( converter.CanConvertTo( sourceValueType ) ) )
            {
               convertedValue = converter.ConvertTo( null, System.Globalization.CultureInfo.InvariantCulture, value, sourceValueType );
            }
            else
            {
               converter = TypeDescriptor.GetConverter( sourceValueType );
               if( ( converter == null ) || ( ! converter.CanConvertFrom( valueType ) ) )
                  return false;

               convertedValue = converter.ConvertFrom( null, System.Globalization.CultureInfo.InvariantCulture, value );
            }

            return Object.Equals( convertedValue, sourceValue );
         }
         catch( Exception )
         {
            return false;
         }
      }

      /// <summary>
      /// Reads one of the six ids accepted by IsPropertySupportedForExtraction; returns false for a
      /// null peer, an unhandled id, a peer lacking the needed pattern, or any exception while
      /// reading.
      /// </summary>
      private static bool TryGetPropertyValue( this AutomationPeer source, int propertyId, out object value )
      {
         value = null;

         if( source != null )
         {
            try
            {
               if( AutomationElementIdentifiers.NameProperty.Id == propertyId )
               {
                  value = source.GetName();
                  return true;
               }

               if( AutomationElementIdentifiers.AutomationIdProperty.Id == propertyId )
               {
                  value = source.GetAutomationId();
                  return true;
               }

               if( AutomationElementIdentifiers.ClassNameProperty.Id == propertyId )
               {
                  value = source.GetClassName();
                  return true;
               }

               if( AutomationElementIdentifiers.ControlTypeProperty.Id == propertyId )
               {
                  // Control type is compared by its numeric Id; an unmapped type gives null from
                  // GetControlType, and the exception from reading Id is caught below, so the read
                  // returns false.
                  value = GetControlType( source ).Id;
                  return true;
               }

               if( SelectionItemPatternIdentifiers.IsSelectedProperty.Id == propertyId )
               {
                  var itemPattern = source.GetPattern( PatternInterface.SelectionItem ) as ISelectionItemProvider;
                  if( itemPattern != null )
                  {
                     value = itemPattern.IsSelected;
                     return true;
                  }
               }
               else if( ExpandCollapsePatternIdentifiers.ExpandCollapseStateProperty.Id == propertyId )
               {
                  var expandCollapsePattern = source.GetPattern( PatternInterface.ExpandCollapse ) as IExpandCollapseProvider;
                  if( expandCollapsePattern != null )
                  {
                     value = expandCollapsePattern.ExpandCollapseState;
                     return true;
                  }
               }
            }
            catch( Exception )
            { }
         }

         return false;
      }

      /// <summary>
      /// This list must stay the same as the ids TryGetPropertyValue handles, since FindItem uses
      /// it to reject ids up front.
      /// </summary>
      private static bool IsPropertySupportedForExtraction( int propertyId )
      {
         return ( AutomationElementIdentifiers.NameProperty.Id == propertyId )
                || ( AutomationElementIdentifiers.AutomationIdProperty.Id == propertyId )
                || ( AutomationElementIdentifiers.ClassNameProperty.Id == propertyId )
                || ( AutomationElementIdentifiers.ControlTypeProperty.Id == propertyId )
                || ( SelectionItemPatternIdentifiers.IsSelectedProperty.Id == propertyId )
                || ( ExpandCollapsePatternIdentifiers.ExpandCollapseStateProperty.Id == propertyId );
      }

      /// <summary>
      /// Maps the peer's AutomationControlType enum value to the matching ControlType object; any
      /// value not listed returns null.
      /// </summary>
      private static ControlType GetControlType( AutomationPeer itemPeer )
      {
         switch( itemPeer.GetAutomationControlType() )
         {
            case AutomationControlType.Button: return ControlType.Button;
            case AutomationControlType.Calendar: return ControlType.Calendar;
            case AutomationControlType.CheckBox: return ControlType.CheckBox;
            case AutomationControlType.ComboBox: return ControlType.ComboBox;
            case AutomationControlType.Edit: return ControlType.Edit;
            case AutomationControlType.Hyperlink: return ControlType.Hyperlink;
            case AutomationControlType.Image: return ControlType.Image;
            case AutomationControlType.ListItem: return ControlType.ListItem;
            case AutomationControlType.List: return ControlType.List;
            case AutomationControlType.Menu: return ControlType.Menu;
            case AutomationControlType.MenuBar: return ControlType.MenuBar;
            case AutomationControlType.MenuItem: return ControlType.MenuItem;
            case AutomationControlType.ProgressBar: return ControlType.ProgressBar;
            case AutomationControlType.RadioButton: return ControlType.RadioButton;
            case AutomationControlType.ScrollBar: return ControlType.ScrollBar;
            case AutomationControlType.Slider: return ControlType.Slider;
            case AutomationControlType.Spinner: return ControlType.Spinner;
            case AutomationControlType.StatusBar: return ControlType.StatusBar;
            case AutomationControlType.Tab: return ControlType.Tab;
            case AutomationControlType.TabItem: return ControlType.TabItem;
            case AutomationControlType.Text: return ControlType.Text;
            case AutomationControlType.ToolBar: return ControlType.ToolBar;
            case AutomationControlType.ToolTip: return ControlType.ToolTip;
            case AutomationControlType.Tree: return ControlType.Tree;
            case AutomationControlType.TreeItem: return ControlType.TreeItem;
            case AutomationControlType.Custom: return ControlType.Custom;
            case AutomationControlType.Group: return ControlType.Group;
            case AutomationControlType.Thumb: return ControlType.Thumb;
            case AutomationControlType.DataGrid: return ControlType.DataGrid;
            case AutomationControlType.DataItem: return ControlType.DataItem;
            case AutomationControlType.Document: return ControlType.Document;
            case AutomationControlType.SplitButton: return ControlType.SplitButton;
            case AutomationControlType.Window: return ControlType.Window;
            case AutomationControlType.Pane: return ControlType.Pane;
            case AutomationControlType.Header: return ControlType.Header;
            case AutomationControlType.HeaderItem: return ControlType.HeaderItem;
            case AutomationControlType.Table: return ControlType.Table;
            case AutomationControlType.TitleBar: return ControlType.TitleBar;
            case AutomationControlType.Separator: return ControlType.Separator;
            default: return null;
         }
      }
   }
}
