/*
 * Extends the fixed wizard so pages can be added or removed after preparation. An addition rejects
 * a page that is already present, then prepares it with the scoped region manager and subscribes
 * to its change events at once. A removal refuses the current page or a page that is not present,
 * then unsubscribes from the page and disposes it. Both paths end by re-evaluating command
 * availability, and the private handlers react the same way the base ones do.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Resources;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard
{
    public abstract class FlexibleWizardViewModelBase : FixedWizardViewModelBase
    {
        #region Constructor

        protected FlexibleWizardViewModelBase(IUnityContainer container) : base(container)
        {
        }

        #endregion

        #region Public, protected, internal and private methods

        #region AddFlexibleWizardPageViewModel

        /// <summary>
        /// The duplicate check runs before any change, so a rejected page is neither stored twice
        /// nor prepared or subscribed to a second time.
        /// </summary>
        protected void AddFlexiblePageViewModel(IFlexiblePageViewModel wizardPageViewModel)
        {
            if (base.Pages.Contains(wizardPageViewModel))
            {
                #pragma warning disable Compli0031
                #pragma warning disable Compli0001

                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.FlexibleWizardViewModelBase_PageAlreadyAdded));

                #pragma warning restore Compli0001
                #pragma warning restore Compli0031
            }

            base.Pages.Add(wizardPageViewModel);
            // Preparation and subscription happen here because the loop in OnPrepare covers only
            // the pages present when it ran.
            wizardPageViewModel.Prepare(base.ScopedRegionManager);
            wizardPageViewModel.PropertyChanged += new PropertyChangedEventHandler(this.WizardPageViewModel_PropertyChanged);
            wizardPageViewModel.NavigationRelatedStateChanged += new EventHandler<EventArgs>(this.WizardPageViewModel_NavigationRelatedStateChanged);
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Sets the display name, then goes through the single-argument overload, so all of its
        /// checks apply.
        /// </summary>
        protected void AddFlexiblePageViewModel(IFlexiblePageViewModel wizardPageViewModel, string displayName)
        {
            wizardPageViewModel.DisplayName = displayName;
            AddFlexiblePageViewModel(wizardPageViewModel);
        }

        #endregion

        #region RemoveWizardPageViewModel

        protected void RemoveFlexiblePageViewModel(IFlexiblePageViewModel wizardPageViewModel)
        {
            // Removing the displayed page would leave CurrentPage pointing at a disposed page, so
            // that case is refused first.
            if (CurrentPage == wizardPageViewModel)
            {
                #pragma warning disable Compli0031
                #pragma warning disable Compli0001

                throw new RalsatraException(new RalsatraMessage(TechnicalMessages.MessageKeys.FlexibleWizardViewModelBase_CannotRemoveCurrentPage));

                #pragma warning restore Compli0001
                #pragma warning restore Compli0031
            }

            if (!base.Pages.Contains(wizardPageViewModel))
            {
                #pragma warning disable Compli0031
                #pragma warning disable Compli0001

                throw new RalsatraException(new RalsatraMessage(TechnicalMessages.MessageKeys.FlexibleWizardViewModelBase_NoPageToRemove));

                #pragma warning restore Compli0001
                #pragma warning restore Compli0031
            }

            // The wizard owns removed pages: after unsubscribing it disposes them, so callers must
            // not reuse the instance.
            base.Pages.Remove(wizardPageViewModel);
            wizardPageViewModel.NavigationRelatedStateChanged -= new EventHandler<EventArgs>(this.WizardPageViewModel_NavigationRelatedStateChanged);
            wizardPageViewModel.PropertyChanged -= new PropertyChangedEventHandler(this.WizardPageViewModel_PropertyChanged);
            wizardPageViewModel.Dispose();
            ReevaluateCommandsCanExecute();
        }

        #endregion

        #endregion

        #region Events handlers

        /// <summary>
        /// Same reaction as the base class: a navigation state change re-evaluates command
        /// availability.
        /// </summary>
        private void WizardPageViewModel_NavigationRelatedStateChanged(object sender, EventArgs e)
        {
            ReevaluateCommandsCanExecute();
        }

        private void WizardPageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // As in the base handler, an IsPageValid change refreshes commands, announces
            // AreAllPagesValid and HasErrors and calls OnPagesValidationStateChanged.
            if (PropertyHelper.GetPropertyName<WizardPageViewModelBase>(viewmodel => viewmodel.IsPageValid) == e.PropertyName)
            {
                ReevaluateCommandsCanExecute();
                OnPropertyChanged("AreAllPagesValid");
                OnPropertyChanged("HasErrors");
                OnPagesValidationStateChanged();
            }
        }

        #endregion
    }

}
