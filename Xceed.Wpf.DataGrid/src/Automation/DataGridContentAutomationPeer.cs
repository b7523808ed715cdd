/*
 * Provides an abstract UI Automation peer for data grid content that has no real WPF element of
 * its own. It is built on a private placeholder ContentElement and keeps its automation values in
 * a per-peer property manager. Every query from the automation framework enters through a sealed
 * member. That member triggers one-time lazy initialization and then calls a virtual Override. The
 * Override returns a neutral default unless a subclass replaces it. Change notification goes
 * through a PropertyChanged event backed by a lock-free handler field, and weak events reach
 * subclasses through OnReceiveWeakEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Threading;

namespace Xceed.Wpf.DataGrid.Automation
{
   /// <summary>
   /// Base for content peers. Each sealed ...Core member first runs EnsureInitialized and then
   /// defers to a virtual ...Override. Subclasses therefore customize only the Override members,
   /// and Initialize has always run before the first value is reported.
   /// </summary>
   public abstract class DataGridContentAutomationPeer : ContentElementAutomationPeer, INotifyPropertyChanged, IWeakEventListener
   {
      /// <summary>
      /// Holds the reported automation id, with an empty string as default, in the peer's property
      /// manager.
      /// </summary>
      private static readonly DataGridAutomationProperty AutomationIdProperty = DataGridAutomationPropertyManager.Register<string>( string.Empty,
         new DataGridAutomationPropertyMetadata(
         new DataGridAutomationPropertyMetadataOptions(
         AutomationElementIdentifiers.AutomationIdProperty ) ) );

      /// <summary>
      /// Holds the event's handler list. The add and remove accessors change it only through
      /// CompareExchange, and OnPropertyChanged reads it once per raise.
      /// </summary>
      private PropertyChangedEventHandler m_propertyChangedEventHandler;
      /// <summary>
      /// Backs GetValue and SetValue for this peer. It is assigned once in the constructor and
      /// never replaced.
      /// </summary>
      private readonly DataGridAutomationPropertyManager m_propertyManager;
      /// <summary>
      /// Starts false and is set to true by the first EnsureInitialized call. Nothing in the class
      /// resets it, so Initialize runs at most once per peer.
      /// </summary>
      private bool m_isInitialized;

      public event PropertyChangedEventHandler PropertyChanged
      {
         // Lock-free subscription. If another thread replaced the handler field between the read
         // and the CompareExchange, the loop retries with the newer value, so no concurrent add is
         // lost.
         add
         {
            // Takes a snapshot of the current list. Each retry starts from the value that
            // CompareExchange returned rather than reading the field again.
            PropertyChangedEventHandler handler = m_propertyChangedEventHandler;
            PropertyChangedEventHandler handlerComparand;
            do
            {
               handlerComparand = handler;
               // When the field is still null, Combine returns value itself, so the first
               // subscription needs no special case.
               PropertyChangedEventHandler newHandler = ( PropertyChangedEventHandler )Delegate.Combine( handlerComparand, value );
               // CompareExchange returns what the field held. That equals handlerComparand only if
               // the swap took place. For example, thread A reads H1, thread B stores H2, A's
               // exchange returns H2, and A loops to combine into H2.
               handler = System.Threading.Interlocked.CompareExchange( ref m_propertyChangedEventHandler, newHandler, handlerComparand );
            }
            while( handler != handlerComparand );
         }

         // Same retry loop as add, using Delegate.Remove.
         remove
         {
            PropertyChangedEventHandler handler = m_propertyChangedEventHandler;
            PropertyChangedEventHandler handlerComparand;
            do
            {
               handlerComparand = handler;
               // If value is not in the list, Remove returns the same list, and the exchange
               // simply stores it back. Removing the only handler yields null.
               PropertyChangedEventHandler newHandler = ( PropertyChangedEventHandler )Delegate.Remove( handlerComparand, value );
               handler = System.Threading.Interlocked.CompareExchange( ref m_propertyChangedEventHandler, newHandler, handlerComparand );
            }
            while( handler != handlerComparand );
         }
      }

      /// <summary>
      /// The base constructor needs an owning ContentElement. FakeElement supplies one whose
      /// OnCreateAutomationPeer returns null.
      /// </summary>
      protected DataGridContentAutomationPeer() : base( new FakeElement() )
      {
         // The manager is given this peer as its owner, so the values it holds are per instance
         // even though the property keys are static.
         m_propertyManager = new DataGridAutomationPropertyManager( this );
      }

      protected sealed override bool IsHwndHost
      {
         get
         {
            // Even this property query goes through initialization, so Initialize has run before
            // any member is reported.
            EnsureInitialized();
            return IsHwndHostOverride;
         }
      }

      protected virtual bool IsHwndHostOverride
      {
         // The default keeps the value reported by ContentElementAutomationPeer.
         get { return base.IsHwndHost; }
      }

      #region GetPattern Methods

      public sealed override object GetPattern( PatternInterface patternInterface )
      {
         EnsureInitialized();
         // Subclasses that support patterns return the provider object here.
         return GetPatternOverride( patternInterface );
      }

      protected virtual object GetPatternOverride( PatternInterface patternInterface )
      {
         // Null tells the automation framework that no pattern is supported.
         return null;
      }

      #endregion

      #region GetAcceleratorKey() Methods

      protected sealed override string GetAcceleratorKeyCore()
      {
         EnsureInitialized();
         return GetAcceleratorKeyOverride();
      }

      protected virtual string GetAcceleratorKeyOverride()
      {
         return string.Empty;
      }

      #endregion

      #region GetAccessKey() Methods

      protected sealed override string GetAccessKeyCore()
      {
         EnsureInitialized();
         return GetAccessKeyOverride();
      }

      protected virtual string GetAccessKeyOverride()
      {
         return string.Empty;
      }

      #endregion

      #region GetAutomationControlType() Methods

      protected sealed override AutomationControlType GetAutomationControlTypeCore()
      {
         EnsureInitialized();
         return GetAutomationControlTypeOverride();
      }

      protected virtual AutomationControlType GetAutomationControlTypeOverride()
      {
         // Custom is reported unless a subclass names a specific control type.
         return AutomationControlType.Custom;
      }

      #endregion

      #region GetAutomationId() Methods

      /// <summary>
      /// Reads the stored value, not GetAutomationIdOverride. A subclass whose id changes must call
      /// RefreshAutomationId before the new id is reported.
      /// </summary>
      protected sealed override string GetAutomationIdCore()
      {
         EnsureInitialized();
         return ( string )GetValue( AutomationIdProperty, true );
      }

      protected virtual string GetAutomationIdOverride()
      {
         // This value reaches clients only through RefreshAutomationId, which copies it into
         // AutomationIdProperty.
         return string.Empty;
      }

      #endregion 

      #region GetBoundingRectangle() Methods

      protected sealed override Rect GetBoundingRectangleCore()
      {
         EnsureInitialized();
         return GetBoundingRectangleOverride();
      }

      protected virtual Rect GetBoundingRectangleOverride()
      {
         // Rect.Empty reports that the content has no bounds on screen.
         return Rect.Empty;
      }

      #endregion

      #region GetChildren() Methods

      protected sealed override List<AutomationPeer> GetChildrenCore()
      {
         EnsureInitialized();
         return GetChildrenOverride();
      }

      protected virtual List<AutomationPeer> GetChildrenOverride()
      {
         // Null children make the peer a leaf by default.
         return null;
      }

      #endregion

      #region GetClassName() Methods

      protected sealed override string GetClassNameCore()
      {
         EnsureInitialized();
         return GetClassNameOverride();
      }

      protected virtual string GetClassNameOverride()
      {
         return string.Empty;
      }

      #endregion 

      #region GetClickablePoint() Methods

      protected sealed override Point GetClickablePointCore()
      {
         EnsureInitialized();
         return GetClickablePointOverride();
      }

      protected virtual Point GetClickablePointOverride()
      {
         // A point of NaN coordinates means no clickable point is available.
         return new Point( double.NaN, double.NaN );
      }

      #endregion 

      #region GetHelpText() Methods

      protected sealed override string GetHelpTextCore()
      {
         EnsureInitialized();
         return GetHelpTextOverride();
      }

      protected virtual string GetHelpTextOverride()
      {
         return string.Empty;
      }

      #endregion 

      #region GetHostRawElementProvider() Methods

      protected sealed override HostedWindowWrapper GetHostRawElementProviderCore()
      {
         EnsureInitialized();
         return GetHostRawElementProviderOverride();
      }

      protected virtual HostedWindowWrapper GetHostRawElementProviderOverride()
      {
         // Falls back to the base ContentElementAutomationPeer behaviour instead of returning
         // null.
         return base.GetHostRawElementProviderCore();
      }

      #endregion 

      #region GetItemStatus() Methods

      protected sealed override string GetItemStatusCore()
      {
         EnsureInitialized();
         return GetItemStatusOverride();
      }

      protected virtual string GetItemStatusOverride()
      {
         return string.Empty;
      }

      #endregion 

      #region GetItemType() Methods

      protected sealed override string GetItemTypeCore()
      {
         EnsureInitialized();
         return GetItemTypeOverride();
      }

      protected virtual string GetItemTypeOverride()
      {
         return string.Empty;
      }

      #endregion 

      #region GetLabeledBy() Methods

      protected sealed override AutomationPeer GetLabeledByCore()
      {
         EnsureInitialized();
         return GetLabeledByOverride();
      }

      protected virtual AutomationPeer GetLabeledByOverride()
      {
         return null;
      }

      #endregion 

      #region GetLocalizedControlType() Methods

      protected sealed override string GetLocalizedControlTypeCore()
      {
         EnsureInitialized();
         return GetLocalizedControlTypeOverride();
      }

      protected virtual string GetLocalizedControlTypeOverride()
      {
         // The base implementation produces a localized name for the reported control type, so
         // with the default Custom type it follows GetAutomationControlTypeOverride.
         return base.GetLocalizedControlTypeCore();
      }

      #endregion 

      #region GetName() Methods

      protected sealed override string GetNameCore()
      {
         EnsureInitialized();
         return GetNameOverride();
      }

      protected virtual string GetNameOverride()
      {
         return string.Empty;
      }

      #endregion

      #region GetOrientation() Methods

      protected sealed override AutomationOrientation GetOrientationCore()
      {
         EnsureInitialized();
         return GetOrientationOverride();
      }

      protected virtual AutomationOrientation GetOrientationOverride()
      {
         return AutomationOrientation.None;
      }

      #endregion 

      #region HasKeyboardFocus() Methods

      protected sealed override bool HasKeyboardFocusCore()
      {
         EnsureInitialized();
         return HasKeyboardFocusOverride();
      }

      protected virtual bool HasKeyboardFocusOverride()
      {
         return false;
      }

      #endregion 

      #region IsContentElement() Methods

      protected sealed override bool IsContentElementCore()
      {
         EnsureInitialized();
         return IsContentElementOverride();
      }

      protected virtual bool IsContentElementOverride()
      {
         // By default the peer appears in the content view of the automation tree but not in the
         // control view, as set by IsControlElementOverride.
         return true;
      }

      #endregion 

      #region IsControlElement() Methods

      protected sealed override bool IsControlElementCore()
      {
         EnsureInitialized();
         return IsControlElementOverride();
      }

      protected virtual bool IsControlElementOverride()
      {
         return false;
      }

      #endregion 

      #region IsEnabled() Methods

      protected sealed override bool IsEnabledCore()
      {
         EnsureInitialized();
         return IsEnabledOverride();
      }

      protected virtual bool IsEnabledOverride()
      {
         // The content is reported as enabled unless a subclass overrides this.
         return true;
      }

      #endregion 

      #region IsKeyboardFocusable() Methods

      protected sealed override bool IsKeyboardFocusableCore()
      {
         EnsureInitialized();
         return IsKeyboardFocusableOverride();
      }

      protected virtual bool IsKeyboardFocusableOverride()
      {
         // Not focusable by default, which matches SetFocusOverride doing nothing.
         return false;
      }

      #endregion 

      #region IsOffscreen() Methods

      protected sealed override bool IsOffscreenCore()
      {
         EnsureInitialized();
         return IsOffscreenOverride();
      }

      protected virtual bool IsOffscreenOverride()
      {
         // By default the content is reported as onscreen until a subclass says otherwise.
         return false;
      }

      #endregion 

      #region IsPassword() Methods

      protected sealed override bool IsPasswordCore()
      {
         EnsureInitialized();
         return IsPasswordOverride();
      }

      protected virtual bool IsPasswordOverride()
      {
         return false;
      }

      #endregion 

      #region IsRequiredForForm() Methods

      protected sealed override bool IsRequiredForFormCore()
      {
         EnsureInitialized();
         return IsRequiredForFormOverride();
      }

      protected virtual bool IsRequiredForFormOverride()
      {
         return false;
      }

      #endregion 

      #region SetFocus() Methods

      protected sealed override void SetFocusCore()
      {
         EnsureInitialized();
         SetFocusOverride();
      }

      /// <summary>
      /// The default ignores focus requests. Subclasses that report IsKeyboardFocusableOverride as
      /// true should implement this.
      /// </summary>
      protected virtual void SetFocusOverride()
      {
      }

      #endregion

      /// <summary>
      /// Runs once, on the first query. Overrides should call base, because the automation id is
      /// stored here.
      /// </summary>
      protected virtual void Initialize()
      {
         // Fills AutomationIdProperty from GetAutomationIdOverride, so the first
         // GetAutomationIdCore call already sees the subclass's id rather than the registered
         // empty default.
         RefreshAutomationId();
      }

      protected void EnsureInitialized()
      {
         // The flag is set before Initialize runs, so that queries made from inside Initialize do
         // not start it again. If Initialize throws, it is not retried.
         if( !m_isInitialized )
         {
            // A query made from inside Initialize, such as one reached through
            // RefreshAutomationId, sees the flag already set and returns without recursing.
            m_isInitialized = true;
            Initialize();
         }
      }

      /// <summary>
      /// Calls GetAutomationIdOverride anew on every call. Subclasses may use it later to publish a
      /// changed id.
      /// </summary>
      protected void RefreshAutomationId()
      {
         // A null id from the override is stored as an empty string.
         SetValue( AutomationIdProperty, GetAutomationIdOverride() ?? string.Empty );
      }

      internal object GetValue( DataGridAutomationProperty property )
      {
         // The single-argument form passes false for overrideOldValue, while GetAutomationIdCore
         // passes true.
         return GetValue( property, false );
      }

      internal object GetValue( DataGridAutomationProperty property, bool overrideOldValue )
      {
         // Reads go directly to the per-peer manager, using the static property descriptor as the
         // key.
         return m_propertyManager.GetValue( property, overrideOldValue );
      }

      internal void SetValue( DataGridAutomationProperty property, object value )
      {
         // Values are written without a type check here. Callers pass a value matching the type
         // the property was registered with, such as a string for AutomationIdProperty.
         m_propertyManager.SetValue( property, value );
      }

      protected virtual void OnPropertyChanged( string propertyName )
      {
         // A local copy, so a concurrent unsubscribe cannot leave the field null between the check
         // and the call.
         PropertyChangedEventHandler handler = m_propertyChangedEventHandler;
         if( handler != null )
         {
            // Handlers run synchronously on the calling thread, with this peer as the sender.
            handler( this, new PropertyChangedEventArgs( propertyName ) );
         }
      }

      /// <summary>
      /// By default no weak event is handled, so false is returned.
      /// </summary>
      protected virtual bool OnReceiveWeakEvent( Type managerType, object sender, EventArgs e )
      {
         return false;
      }

      bool IWeakEventListener.ReceiveWeakEvent( Type managerType, object sender, EventArgs e )
      {
         // The explicit implementation keeps ReceiveWeakEvent off the public surface. It forwards
         // to the protected virtual, so subclasses handle weak events without reimplementing the
         // interface.
         return OnReceiveWeakEvent( managerType, sender, e );
      }

      private sealed class FakeElement : ContentElement
      {
         protected override AutomationPeer OnCreateAutomationPeer()
         {
            // Returning null keeps the placeholder from producing its own peer. The placeholder
            // exists only so that the base constructor has an owner.
            return null;
         }
      }
   }
}
