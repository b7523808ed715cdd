/*
 * Drives a wizard whose pages are registered while it is prepared and then stay in place until
 * release. OnPrepare asks the subclass to register pages through AddFixedPageViewModel. It then
 * prepares each page with the scoped region manager, subscribes to its change events and moves to
 * a start page. Page events feed back into ReevaluateCommandsCanExecute and validation
 * notifications. Activation and deactivation are forwarded to the current page, and OnRelease
 * unsubscribes and disposes every page before the base release.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Resources;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard
{
    public abstract class FixedWizardViewModelBase : WizardViewModelBase
    {
        #region Events handlers

        /// <summary>
        /// A page's enabled state can change which steps are reachable, so the navigation commands
        /// are asked to recompute whether they can run.
        /// </summary>
        private void WizardPageViewModel_NavigationRelatedStateChanged(object sender, EventArgs e)
        {
            ReevaluateCommandsCanExecute();
        }

        private void WizardPageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsPageValid changes matter and other property changes are ignored; the name
            // comes from an expression, so it follows a rename of that property.
            if (PropertyHelper.GetPropertyName<WizardPageViewModelBase>(viewmodel => viewmodel.IsPageValid) == e.PropertyName)
            {
                ReevaluateCommandsCanExecute();
                // Listeners of AreAllPagesValid and HasErrors are told to reread them, since one
                // page's validity has just changed.
                OnPropertyChanged("AreAllPagesValid");
                OnPropertyChanged("HasErrors");
                // The subclass hook runs last, after commands and property notifications are
                // already up to date.
                OnPagesValidationStateChanged();
            }
        }

        #endregion

        #region Constructor

        protected FixedWizardViewModelBase(IUnityContainer container) : base(container)
        {
        }

        #endregion

        #region Public, protected, internal and private methods

        #region AddWizardPageViewModel

        /// <summary>
        /// Pages added here are only stored; the loop in OnPrepare prepares them and subscribes to
        /// them later.
        /// </summary>
        protected void AddFixedPageViewModel(IFixedPageViewModel wizardPageViewModel)
        {
            base.Pages.Add(wizardPageViewModel);
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// The display name is set before the page is stored.
        /// </summary>
        protected void AddFixedPageViewModel(IFixedPageViewModel wizardPageViewModel, string displayName)
        {
            wizardPageViewModel.DisplayName = displayName;
            base.Pages.Add(wizardPageViewModel);
        }

        #endregion

        /// <summary>
        /// Hook called after each IsPageValid change of a subscribed page; empty by default.
        /// </summary>
        protected virtual void OnPagesValidationStateChanged()
        {
        }

        #endregion

        #region Overrided methods

        #region OnRegisterPages

        /// <summary>
        /// Subclasses add their pages here; OnPrepare calls it after the base preparation and fails
        /// if Pages is still empty afterwards.
        /// </summary>
        protected abstract void OnRegisterFixedPageViewModels();

        #endregion

        #region OnPrepare

        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.OnRegisterFixedPageViewModels();

            // Registration must yield at least one page, otherwise preparation stops with an
            // InvalidOperationException.
            if (base.Pages.Count < 1)
            {
                #pragma warning disable Compli0031
                #pragma warning disable Compli0001

                throw new InvalidOperationException(TechnicalMessages.WizardViewModelBase_NoPagesHaveBeenRegisteredException);

                #pragma warning restore Compli0001
                #pragma warning restore Compli0031
            }

            // Each page is prepared with the wizard's scoped region manager and subscribed to, so
            // its validity and navigation changes reach the wizard.
            foreach (IWizardPageViewModel current in base.Pages)
            {
                current.Prepare(base.ScopedRegionManager);
                current.PropertyChanged += new PropertyChangedEventHandler(this.WizardPageViewModel_PropertyChanged);
                current.NavigationRelatedStateChanged += new EventHandler<EventArgs>(this.WizardPageViewModel_NavigationRelatedStateChanged);
            }

            // The page FindNextEnabledPage returns for a null current page becomes the start page;
            // a null result stops preparation with an InvalidOperationException.
            IWizardPageViewModel wizardPageViewModel = base.FindNextEnabledPage(null);

            if (wizardPageViewModel == null)
            {
                #pragma warning disable Compli0031
                #pragma warning disable Compli0001

                throw new InvalidOperationException(TechnicalMessages.WizardViewModelBase_NoPageHasBeenEnabledException);

                #pragma warning restore Compli0001
                #pragma warning restore Compli0031
            }

            // Moves from no page (null) to the chosen start page.
            base.MoveToPage(null, wizardPageViewModel);
        }

        #endregion

        #region OnActivate

        protected override void OnActivate()
        {
            base.OnActivate();

            // The base activates first, then the current page, but only if one exists and it
            // reports CanActivate.
            if (base.CurrentPage != null && base.CurrentPage.CanActivate)
            {
                base.CurrentPage.Activate();
            }
        }

        #endregion

        #region OnDeactivate

        protected override void OnDeactivate()
        {
            // Deactivation runs in the reverse order of activation: the current page first, then
            // the base.
            if (base.CurrentPage != null && base.CurrentPage.CanDeactivate)
            {
                base.CurrentPage.Deactivate();
            }

            base.OnDeactivate();
        }

        #endregion

        #region OnRelease

        protected override void OnRelease()
        {
            // Handlers are removed before Dispose, so events raised while a page is disposed no
            // longer reach this wizard. Afterwards the list is emptied and CurrentPage cleared
            // before the base release.
            foreach (IWizardPageViewModel current in base.Pages)
            {
                current.NavigationRelatedStateChanged -= new EventHandler<EventArgs>(this.WizardPageViewModel_NavigationRelatedStateChanged);
                current.PropertyChanged -= new PropertyChangedEventHandler(this.WizardPageViewModel_PropertyChanged);
                current.Dispose();
            }

            base.Pages.Clear();
            base.CurrentPage = null;
            base.OnRelease();
        }

        #endregion

        #endregion
    }
}
