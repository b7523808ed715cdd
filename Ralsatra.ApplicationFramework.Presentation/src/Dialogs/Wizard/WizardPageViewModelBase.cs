/*
 * Holds the state every wizard page shares: validity, activity and enablement flags with change
 * notification. It also provides the NavigationRelatedStateChanged event that wizards listen to. A
 * new page starts valid and enabled but not active. Setters notify only on a real change, and
 * changing IsPageEnabled also fires the navigation event, which a wizard uses to recompute which
 * commands can run. Subclasses supply CanNavigateDirectlyToPage and StepLabel.
 */
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using System;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard
{
    public abstract class WizardPageViewModelBase : ViewModelBase, IWizardPageViewModel
    {
        #region Constructors

        protected WizardPageViewModelBase(IUnityContainer container) : base(container)
        {
            // isPageActive keeps its default of false; the other two flags start true, so an
            // untouched page counts as valid and reachable.
            this.isPageValid = true;
            this.isPageEnabled = true;
        }

        #endregion

        #region Public properties

        public bool IsPageValid
        {
            get
            {
                return this.isPageValid;
            }
            set
            {
                // Equal values are ignored, so PropertyChanged, and with it the wizard's validity
                // refresh, fires only on a real change.
                if (this.isPageValid != value)
                {
                    this.isPageValid = value;
                    base.OnPropertyChanged("IsPageValid");
                }
            }
        }
        public abstract bool CanNavigateDirectlyToPage
        {
            get;
        }

        public bool IsPageActive
        {
            get
            {
                return this.isPageActive;
            }
            set
            {
                if (this.isPageActive != value)
                {
                    this.isPageActive = value;
                    base.OnPropertyChanged("IsPageActive");
                }
            }
        }

        public bool IsPageEnabled
        {
            get
            {
                return this.isPageEnabled;
            }
            set
            {
                if (this.isPageEnabled != value)
                {
                    this.isPageEnabled = value;
                    // The navigation event is raised before PropertyChanged, so a listening wizard
                    // re-evaluates its commands before IsPageEnabled observers run.
                    this.OnNavigationRelatedStateChanged();
                    base.OnPropertyChanged("IsPageEnabled");
                }
            }
        }

        public abstract string StepLabel
        {
            get;
        }
        #endregion

        #region Events

        public event EventHandler<EventArgs> NavigationRelatedStateChanged
        {
            add
            {
                EventHandler<EventArgs> eventHandler = this.navigationRelatedStateChanged;
                EventHandler<EventArgs> eventHandler2;
                // Lock-free add: combine the handler that was read with the new one, then store
                // the result only if the field still holds the handler that was read. If another
                // thread changed it meanwhile, CompareExchange returns the newer value and the
                // loop retries with it.
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.navigationRelatedStateChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<EventArgs> eventHandler = this.navigationRelatedStateChanged;
                EventHandler<EventArgs> eventHandler2;
                // Same compare-and-retry loop as add, but using Delegate.Remove; removing a
                // handler that is not subscribed leaves the list unchanged.
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.navigationRelatedStateChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        #endregion

        #region Protected methods

        protected void OnNavigationRelatedStateChanged()
        {
            // The handler is copied to a local first, so a concurrent removal of the last
            // subscriber between the null check and the call cannot cause a
            // NullReferenceException.
            EventHandler<EventArgs> eventHandler = this.navigationRelatedStateChanged;
            if (eventHandler != null)
            {
                eventHandler(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Private members

        private bool isPageValid;

        private bool isPageEnabled;

        private bool isPageActive;

        /// <summary>
        /// Backing field for the event; it is changed only through the accessors above and read
        /// once per raise.
        /// </summary>
        private EventHandler<EventArgs> navigationRelatedStateChanged;

        #endregion
    }
}
