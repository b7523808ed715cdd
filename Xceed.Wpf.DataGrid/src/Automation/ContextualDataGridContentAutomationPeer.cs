/*
 * A base automation peer for grid content that stores a DataGridContextAutomationPeer in a
 * registered automation property and derives DataGridContext from it. The property is set only
 * through IContextualAutomationPeer.SetDataGridContextPeer. A change then runs the registered
 * metadata callbacks, which call virtual hooks for derived peers and raise property-changed
 * notifications.
 */
using System.Linq.Expressions;
using System.Windows.Automation.Peers;
using Xceed.Wpf.DataGrid.Utils;

namespace Xceed.Wpf.DataGrid.Automation
{
   public abstract class ContextualDataGridContentAutomationPeer : DataGridContentAutomationPeer, IContextualAutomationPeer
   {
      /// <summary>
      /// Names come from lambda expressions, so the notifications raised below stay in step with
      /// the actual property names.
      /// </summary>
      internal static readonly string DataGridContextPeerPropertyName = PropertyHelper.GetPropertyName<ContextualDataGridContentAutomationPeer, DataGridContextAutomationPeer>( s => s.DataGridContextPeer );
      internal static readonly string DataGridContextPropertyName = PropertyHelper.GetPropertyName<ContextualDataGridContentAutomationPeer, DataGridContext>( s => s.DataGridContext );
      private static readonly DataGridAutomationProperty DataGridContextPeerProperty = DataGridAutomationPropertyManager.Register<DataGridContextAutomationPeer>(
         new DataGridAutomationPropertyMetadata
            (
               new DataGridAutomationPropertyMetadataOptions( true, true ),
               OnDataGridContextPeerChanged,
               OnNotifyDataGridContextPeerChanged
            )
         );

      public DataGridContextAutomationPeer DataGridContextPeer
      {
         get { return ( DataGridContextAutomationPeer )GetValue( DataGridContextPeerProperty ); }
         private set { SetValue( DataGridContextPeerProperty, value ); }
      }

      /// <summary>
      /// Always runs the peer hook and notifies DataGridContextPeer, but notifies DataGridContext
      /// only when the underlying context differs; swapping between two peers that wrap the same
      /// context raises one notification, not two.
      /// </summary>
      private static void OnDataGridContextPeerChanged( AutomationPeer sender, DataGridAutomationPropertyChangedEventArgs e )
      {
         var sourcePeer = sender as ContextualDataGridContentAutomationPeer;
         if( sourcePeer == null )
            return;

         var oldPeer = ( DataGridContextAutomationPeer )e.OldValue;
         var newPeer = ( DataGridContextAutomationPeer )e.NewValue;

         sourcePeer.OnDataGridContextPeerChanged( oldPeer, newPeer );
         sourcePeer.OnPropertyChanged( DataGridContextPeerPropertyName );

         var oldValue = ( oldPeer != null ) ? oldPeer.DataGridContext : null;
         var newValue = ( newPeer != null ) ? newPeer.DataGridContext : null;

         if( oldValue != newValue )
         {
            sourcePeer.OnDataGridContextChanged( oldValue, newValue );
            sourcePeer.OnPropertyChanged( DataGridContextPropertyName );
         }
      }

      /// <summary>
      /// Forwards the second metadata callback to its own virtual hook, which subclasses override
      /// separately from OnDataGridContextPeerChanged.
      /// </summary>
      private static void OnNotifyDataGridContextPeerChanged( AutomationPeer sender, DataGridAutomationPropertyChangedEventArgs e )
      {
         var sourcePeer = sender as ContextualDataGridContentAutomationPeer;
         if( sourcePeer == null )
            return;

         var oldPeer = ( DataGridContextAutomationPeer )e.OldValue;
         var newPeer = ( DataGridContextAutomationPeer )e.NewValue;

         sourcePeer.OnNotifyDataGridContextPeerChanged( oldPeer, newPeer );
      }

      /// <summary>
      /// Null whenever no context peer is assigned.
      /// </summary>
      public DataGridContext DataGridContext
      {
         get
         {
            var dataGridContextPeer = DataGridContextPeer;
            return ( dataGridContextPeer != null ) ? dataGridContextPeer.DataGridContext : null;
         }
      }

      protected virtual void OnDataGridContextPeerChanged( DataGridContextAutomationPeer oldValue, DataGridContextAutomationPeer newValue )
      {
      }

      protected virtual void OnNotifyDataGridContextPeerChanged( DataGridContextAutomationPeer oldValue, DataGridContextAutomationPeer newValue )
      {
      }

      protected virtual void OnDataGridContextChanged( DataGridContext oldValue, DataGridContext newValue )
      {
      }

      void IContextualAutomationPeer.SetDataGridContextPeer( DataGridContextAutomationPeer dataGridContextPeer )
      {
         DataGridContextPeer = dataGridContextPeer;
      }
   }
}
