/*
 * Gives a grid element's automation peer a link to the automation peer of its data grid context,
 * and exposes that context through it. The context peer is set through
 * IContextualAutomationPeer.SetDataGridContextPeer and kept in the base class's property manager.
 * When it changes, the registered callback runs the virtual hook and raises PropertyChanged for
 * DataGridContextPeer. The context hook and its PropertyChanged event follow only when the context
 * under the peer differs too.
 */
using System.Linq.Expressions;
using System.Windows;
using Xceed.Wpf.DataGrid.Automation;
using Xceed.Wpf.DataGrid.Utils;
using System.Windows.Automation.Peers;

namespace Xceed.Wpf.DataGrid.Automation
{
	public abstract class ContextualDataGridElementAutomationPeer : DataGridElementAutomationPeer, IContextualAutomationPeer
	{
		protected ContextualDataGridElementAutomationPeer( FrameworkElement owner )
			: base( owner )
		{
		}

		/// <summary>
		/// Read from and written to the property manager under DataGridContextPeerProperty, so
		/// changes reach the callbacks registered with that property; outside code assigns it only
		/// through the explicit interface method.
		/// </summary>
		public DataGridContextAutomationPeer DataGridContextPeer
		{
			get
			{
				return ( DataGridContextAutomationPeer )this.GetValue( DataGridContextPeerProperty );
			}
			private set
			{
				this.SetValue( DataGridContextPeerProperty, value );
			}
		}

		/// <summary>
		/// Static callback registered with DataGridContextPeerProperty; it ignores senders that are
		/// not contextual peers and forwards old and new values to the instance hooks.
		/// </summary>
		private static void OnDataGridContextPeerChanged( AutomationPeer sender, DataGridAutomationPropertyChangedEventArgs e )
		{
			ContextualDataGridElementAutomationPeer @this = sender as ContextualDataGridElementAutomationPeer;

			if( @this == null )
				return;

			DataGridContextAutomationPeer oldValue = ( DataGridContextAutomationPeer )e.OldValue;
			DataGridContextAutomationPeer newValue = ( DataGridContextAutomationPeer )e.NewValue;

			@this.OnDataGridContextPeerChanged( oldValue, newValue );
			@this.OnPropertyChanged( DataGridContextPeerPropertyName );

			// A null peer maps to a null context, so going from no peer to a peer whose context is
			// null raises only the peer event.
			DataGridContext oldContext = ( oldValue != null ) ? oldValue.DataGridContext : null;
			DataGridContext newContext = ( newValue != null ) ? newValue.DataGridContext : null;

			// Two different peers can wrap the same context, so swapping between them raises no
			// context change.
			if( oldContext != newContext )
			{
				@this.OnDataGridContextChanged( oldContext, newContext );
				@this.OnPropertyChanged( DataGridContextPropertyName );
			}
		}

		/// <summary>
		/// Second callback in the registration; it only forwards the values to the overridable
		/// notify hook and raises no PropertyChanged event.
		/// </summary>
		private static void OnNotifyDataGridContextPeerChanged( AutomationPeer sender, DataGridAutomationPropertyChangedEventArgs e )
		{
			ContextualDataGridElementAutomationPeer @this = sender as ContextualDataGridElementAutomationPeer;

			if( @this == null )
				return;

			DataGridContextAutomationPeer oldValue = ( DataGridContextAutomationPeer )e.OldValue;
			DataGridContextAutomationPeer newValue = ( DataGridContextAutomationPeer )e.NewValue;

			@this.OnNotifyDataGridContextPeerChanged( oldValue, newValue );
		}

		/// <summary>
		/// Derived on each read from the current context peer, so it has no storage of its own; it
		/// is null whenever no peer is set.
		/// </summary>
		public DataGridContext DataGridContext
		{
			get
			{
				DataGridContextAutomationPeer contextPeer = this.DataGridContextPeer;
				return ( contextPeer != null ) ?
					contextPeer.DataGridContext :
					null;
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
			this.DataGridContextPeer = dataGridContextPeer;
		}

		/// <summary>
		/// Used as the PropertyChanged name when the context peer changes.
		/// </summary>
		internal static readonly string DataGridContextPeerPropertyName =
			PropertyHelper.GetPropertyName(
				( ContextualDataGridElementAutomationPeer s ) => s.DataGridContextPeer );

		internal static readonly string DataGridContextPropertyName =
			PropertyHelper.GetPropertyName(
				( ContextualDataGridElementAutomationPeer s ) => s.DataGridContext );

		/// <summary>
		/// The metadata pairs the change callback with the notify callback, whose hook raises no
		/// events.
		/// </summary>
		private static readonly DataGridAutomationProperty DataGridContextPeerProperty =
			DataGridAutomationPropertyManager.Register<DataGridContextAutomationPeer>(
				new DataGridAutomationPropertyMetadata(
					new DataGridAutomationPropertyMetadataOptions( true, true ),
					new DataGridAutomationPropertyChangedCallback( OnDataGridContextPeerChanged ),
					new DataGridAutomationPropertyChangedCallback( OnNotifyDataGridContextPeerChanged ) ) );
	}
}
