/*
 * Base automation peer for grid elements, which runs a one-time Initialize before any automation
 * query. Each sealed Core member first calls EnsureInitialized and then a virtual Override member.
 * Most Override members default to the framework base implementation; the class name and focus
 * defaults differ. The automation ID is cached in a per-peer property manager rather than read
 * live. It is refreshed during Initialize and whenever the owner raises PropertyChanged for all
 * properties, AutomationId or Name. The constructor subscribes to the owner's PropertyChanged
 * through the weak event manager, and change notices come back through OnReceiveWeakEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Automation.Peers;
using Xceed.Wpf.DataGrid.Automation;

namespace Xceed.Wpf.DataGrid.Automation
{
	public abstract class DataGridElementAutomationPeer : FrameworkElementAutomationPeer, INotifyPropertyChanged, IWeakEventListener
	{
		protected DataGridElementAutomationPeer( System.Windows.FrameworkElement owner )
			: base( owner )
		{
			// Created before the owner subscription so stored values are available as soon as
			// events can arrive.
			m_propertyManager = new DataGridAutomationPropertyManager( this );

			INotifyPropertyChanged notifyPropertyChanged = owner as INotifyPropertyChanged;
			if( notifyPropertyChanged != null )
			{
				// An empty property name subscribes to every property of the owner; owners that do
				// not implement INotifyPropertyChanged never refresh their ID after
				// initialization.
				PropertyChangedEventManager.AddListener( notifyPropertyChanged, this, string.Empty );
			}
		}

		protected sealed override bool IsHwndHost
		{
			get
			{
				this.EnsureInitialized();

				return this.IsHwndHostOverride;
			}
		}

		protected virtual bool IsHwndHostOverride
		{
			get { return base.IsHwndHost; }
		}

		/// <summary>
		/// Public and sealed like the Core members: subclasses change pattern support through
		/// GetPatternOverride so initialization still runs first.
		/// </summary>
		public sealed override object GetPattern( PatternInterface patternInterface )
		{
			this.EnsureInitialized();

			return this.GetPatternOverride( patternInterface );
		}

		protected virtual object GetPatternOverride( PatternInterface patternInterface )
		{
			return base.GetPattern( patternInterface );
		}

		protected sealed override string GetAcceleratorKeyCore()
		{
			this.EnsureInitialized();

			return this.GetAcceleratorKeyOverride();
		}

		protected virtual string GetAcceleratorKeyOverride()
		{
			return base.GetAcceleratorKeyCore();
		}

		protected sealed override string GetAccessKeyCore()
		{
			this.EnsureInitialized();

			return this.GetAccessKeyOverride();
		}

		protected virtual string GetAccessKeyOverride()
		{
			return base.GetAccessKeyCore();
		}

		protected sealed override AutomationControlType GetAutomationControlTypeCore()
		{
			this.EnsureInitialized();

			return this.GetAutomationControlTypeOverride();
		}

		protected virtual AutomationControlType GetAutomationControlTypeOverride()
		{
			return base.GetAutomationControlTypeCore();
		}

		protected sealed override string GetAutomationIdCore()
		{
			this.EnsureInitialized();

			// Returns the cached value stored by RefreshAutomationId rather than calling
			// GetAutomationIdOverride, passing true as the second argument to the property
			// manager.
			return ( string )this.GetValue( AutomationIdProperty, true );
		}

		/// <summary>
		/// Only consulted by RefreshAutomationId, so a changed result shows up after the next
		/// refresh, not on the next query.
		/// </summary>
		protected virtual string GetAutomationIdOverride()
		{
			return base.GetAutomationIdCore();
		}

		protected sealed override Rect GetBoundingRectangleCore()
		{
			this.EnsureInitialized();

			return this.GetBoundingRectangleOverride();
		}

		protected virtual Rect GetBoundingRectangleOverride()
		{
			return base.GetBoundingRectangleCore();
		}

		protected sealed override List<AutomationPeer> GetChildrenCore()
		{
			this.EnsureInitialized();

			return this.GetChildrenOverride();
		}

		protected virtual List<AutomationPeer> GetChildrenOverride()
		{
			return base.GetChildrenCore();
		}

		protected sealed override string GetClassNameCore()
		{
			this.EnsureInitialized();

			return this.GetClassNameOverride();
		}

		protected virtual string GetClassNameOverride()
		{
			// Uses the owner's runtime type name; an owner of a subclass named Foo reports "Foo".
			return this.Owner.GetType().Name;
		}

		protected sealed override System.Windows.Point GetClickablePointCore()
		{
			this.EnsureInitialized();

			return this.GetClickablePointOverride();
		}

		protected virtual Point GetClickablePointOverride()
		{
			return base.GetClickablePointCore();
		}

		protected sealed override string GetHelpTextCore()
		{
			this.EnsureInitialized();

			return this.GetHelpTextOverride();
		}

		protected virtual string GetHelpTextOverride()
		{
			return base.GetHelpTextCore();
		}

		protected sealed override HostedWindowWrapper GetHostRawElementProviderCore()
		{
			this.EnsureInitialized();

			return this.GetHostRawElementProviderOverride();
		}

		protected virtual HostedWindowWrapper GetHostRawElementProviderOverride()
		{
			return base.GetHostRawElementProviderCore();
		}

		protected sealed override string GetItemStatusCore()
		{
			this.EnsureInitialized();

			return this.GetItemStatusOverride();
		}

		protected virtual string GetItemStatusOverride()
		{
			return base.GetItemStatusCore();
		}

		protected sealed override string GetItemTypeCore()
		{
			this.EnsureInitialized();

			return this.GetItemTypeOverride();
		}

		protected virtual string GetItemTypeOverride()
		{
			return base.GetItemTypeCore();
		}

		protected sealed override AutomationPeer GetLabeledByCore()
		{
			this.EnsureInitialized();

			return this.GetLabeledByOverride();
		}

		protected virtual AutomationPeer GetLabeledByOverride()
		{
			return base.GetLabeledByCore();
		}

		protected sealed override string GetLocalizedControlTypeCore()
		{
			this.EnsureInitialized();

			return this.GetLocalizedControlTypeOverride();
		}

		protected virtual string GetLocalizedControlTypeOverride()
		{
			return base.GetLocalizedControlTypeCore();
		}

		protected sealed override string GetNameCore()
		{
			this.EnsureInitialized();

			return this.GetNameOverride();
		}

		protected virtual string GetNameOverride()
		{
			return base.GetNameCore();
		}

		protected sealed override AutomationOrientation GetOrientationCore()
		{
			this.EnsureInitialized();

			return this.GetOrientationOverride();
		}

		protected virtual AutomationOrientation GetOrientationOverride()
		{
			return base.GetOrientationCore();
		}

		protected sealed override bool HasKeyboardFocusCore()
		{
			this.EnsureInitialized();

			return this.HasKeyboardFocusOverride();
		}

		protected virtual bool HasKeyboardFocusOverride()
		{
			return base.HasKeyboardFocusCore();
		}

		protected sealed override bool IsContentElementCore()
		{
			this.EnsureInitialized();

			return this.IsContentElementOverride();
		}

		protected virtual bool IsContentElementOverride()
		{
			return base.IsContentElementCore();
		}

		protected sealed override bool IsControlElementCore()
		{
			this.EnsureInitialized();

			return this.IsControlElementOverride();
		}

		protected virtual bool IsControlElementOverride()
		{
			return base.IsControlElementCore();
		}

		protected sealed override bool IsEnabledCore()
		{
			this.EnsureInitialized();

			return this.IsEnabledOverride();
		}

		protected virtual bool IsEnabledOverride()
		{
			return base.IsEnabledCore();
		}

		protected sealed override bool IsKeyboardFocusableCore()
		{
			this.EnsureInitialized();

			return this.IsKeyboardFocusableOverride();
		}

		protected virtual bool IsKeyboardFocusableOverride()
		{
			return base.IsKeyboardFocusableCore();
		}

		protected sealed override bool IsOffscreenCore()
		{
			this.EnsureInitialized();

			return this.IsOffscreenOverride();
		}

		protected virtual bool IsOffscreenOverride()
		{
			return base.IsOffscreenCore();
		}

		protected sealed override bool IsPasswordCore()
		{
			this.EnsureInitialized();

			return this.IsPasswordOverride();
		}

		protected virtual bool IsPasswordOverride()
		{
			return base.IsPasswordCore();
		}

		protected sealed override bool IsRequiredForFormCore()
		{
			this.EnsureInitialized();

			return this.IsRequiredForFormOverride();
		}

		protected virtual bool IsRequiredForFormOverride()
		{
			return base.IsRequiredForFormCore();
		}

		protected sealed override void SetFocusCore()
		{
			this.EnsureInitialized();

			this.SetFocusOverride();
		}

		protected virtual void SetFocusOverride()
		{
			// The result of Focus is discarded, so a failed focus attempt is not reported back.
			this.Owner.Focus();
		}

		/// <summary>
		/// Runs once, on the first query; overrides should keep calling this base so the automation
		/// ID is cached.
		/// </summary>
		protected virtual void Initialize()
		{
			this.RefreshAutomationId();
		}

		protected void EnsureInitialized()
		{
			if( !m_isInitialized )
			{
				// The flag is set before Initialize runs, so a query made from inside Initialize
				// does not start it again, and an exception thrown by Initialize is not retried.
				m_isInitialized = true;

				this.Initialize();
			}
		}

		#region AutomationId

		protected void RefreshAutomationId()
		{
			// A null ID is stored as an empty string, matching the property's registered default.
			this.SetValue( AutomationIdProperty, this.GetAutomationIdOverride() ?? string.Empty );
		}

		#endregion

		protected virtual void OnOwnerPropertyChanged( PropertyChangedEventArgs e )
		{
			string propertyName = e.PropertyName;

			// A null or empty name means all owner properties changed, so the ID is rebuilt; Name
			// is included because the default ID can come from it.
			if( string.IsNullOrEmpty( propertyName )
				|| propertyName == AutomationProperties.AutomationIdProperty.Name
				|| propertyName == FrameworkElement.NameProperty.Name )
				this.RefreshAutomationId();
		}

		/// <summary>
		/// Reads go to the per-peer property manager; this overload passes false for the second
		/// flag.
		/// </summary>
		internal object GetValue( DataGridAutomationProperty property )
		{
			return this.GetValue( property, false );
		}

		internal object GetValue( DataGridAutomationProperty property, bool overrideOldValue )
		{
			return m_propertyManager.GetValue( property, overrideOldValue );
		}

		internal void SetValue( DataGridAutomationProperty property, object value )
		{
			m_propertyManager.SetValue( property, value );
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The handler is copied to a local first, so a subscriber removed between the null check
		/// and the call cannot cause a null call.
		/// </summary>
		protected virtual void OnPropertyChanged( string propertyName )
		{
			PropertyChangedEventHandler propertyChanged = PropertyChanged;

			if( propertyChanged == null )
				return;

			propertyChanged(
				this,
				new PropertyChangedEventArgs( propertyName ) );
		}

		#endregion

		#region IWeakEventListener Members

		/// <summary>
		/// Handles only PropertyChangedEventManager events, returning true for them even when the
		/// sender is not the owner; events from any other manager return false.
		/// </summary>
		protected virtual bool OnReceiveWeakEvent( Type managerType, object sender, EventArgs e )
		{
			if( typeof( PropertyChangedEventManager ) == managerType )
			{
				if( sender == this.Owner )
					this.OnOwnerPropertyChanged( ( PropertyChangedEventArgs )e );
			}
			else
			{
				return false;
			}

			return true;
		}

		#endregion

		#region IWeakEventListener Members

		/// <summary>
		/// Explicit interface member that routes to the protected virtual method, so subclasses can
		/// handle further weak events and fall back to this base.
		/// </summary>
		bool System.Windows.IWeakEventListener.ReceiveWeakEvent( Type managerType, object sender, EventArgs e )
		{
			return this.OnReceiveWeakEvent( managerType, sender, e );
		}

		#endregion

		/// <summary>
		/// Registered with the standard AutomationId identifier and an empty-string default; it
		/// holds the value GetAutomationIdCore reports.
		/// </summary>
		private static readonly DataGridAutomationProperty AutomationIdProperty =
			DataGridAutomationPropertyManager.Register<string>(
				string.Empty,
				new DataGridAutomationPropertyMetadata(
					new DataGridAutomationPropertyMetadataOptions(
						new AutomationProperty[] { AutomationElementIdentifiers.AutomationIdProperty } ) ) );

		/// <summary>
		/// Per-peer store behind GetValue and SetValue, created in the constructor and never
		/// replaced.
		/// </summary>
		private readonly DataGridAutomationPropertyManager m_propertyManager;
		/// <summary>
		/// Set once by EnsureInitialized and never cleared.
		/// </summary>
		private bool m_isInitialized;
	}
}
