/*
 * Keeps a most-recently-active history of the child view models shown as tabs in one region, whose
 * name is fixed at construction. Adding, selecting or removing a tab moves it to the end of the
 * history or drops it, and each change writes the history's size to the open-experiments count
 * service that `TabCount` reads. Closing a tab releases it, then activates the newest remaining
 * tab that can still be active, or publishes a switch to the home environment when the count
 * reaches zero. A flag stops selection changes from reordering the history while tabs are added or
 * closed through this class's own methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.Events;
using System.Diagnostics;

namespace Dalsario.Process.Dialogs.TabControl
{
#pragma warning disable 1591

    /// <summary>
    /// A flexible region where modules can radomly add and remove sub-screen tabs
    /// </summary>

    public abstract class FlexibleTabControlViewModelBase : TabControllerViewModelBase
                                                          , IFlexibleTabControlViewModel
    {
        readonly string _FlexibleRegionName;
        /// <summary>
        /// While true, selection changes do not reorder the history, because activating or removing
        /// a tab moves the selection on its own.
        /// </summary>
        bool _DoNotAddIndependentlyActivatedChildVms;
        /// <summary>
        /// Ordered oldest to newest, with no duplicates, since re-adding an entry removes it first.
        /// </summary>
        IList<IViewModel> _MostRecentlyActiveViewModels;
        ICountOpenExperimentsService _CountOpenExperimentsService;

        protected FlexibleTabControlViewModelBase(IUnityContainer container, string regionName)
            : base( container)
        {
            _FlexibleRegionName = regionName;
            _MostRecentlyActiveViewModels = new List<IViewModel>();
            _DoNotAddIndependentlyActivatedChildVms = false;

            _CountOpenExperimentsService = container.Resolve<ICountOpenExperimentsService>();
        }

        public int TabCount
        {
            get
            {
                return _CountOpenExperimentsService.GetNumberOfOpenExperiments();
            }
        }

        /// <summary>
        /// Example: history [A,B,C] with add A becomes [B,C,A], and 3 is written to the service.
        /// Removal of an absent entry still rewrites the count. Null input returns without touching
        /// the count.
        /// </summary>
        void HandleMostRecentlyActiveTabs(IViewModel viewModel, bool actionAdd)
        {
            if (viewModel == null)
            {
                return;
            }

            if (_MostRecentlyActiveViewModels == null)
            {
                _MostRecentlyActiveViewModels = new List<IViewModel>();
            }

            if (actionAdd)
            {
                if (_MostRecentlyActiveViewModels.Contains(viewModel))
                {
                    _MostRecentlyActiveViewModels.Remove(viewModel);
                }
                _MostRecentlyActiveViewModels.Add(viewModel);
            }
            else if (_MostRecentlyActiveViewModels.Contains(viewModel))
            {
                _MostRecentlyActiveViewModels.Remove(viewModel);
            }

            _CountOpenExperimentsService.SetNumberOfOpenExperiments(_MostRecentlyActiveViewModels.Count);
        }


        private IViewModel GetMostRecentlyActiveTab()
        {
            if ((_MostRecentlyActiveViewModels == null) ||
                (_MostRecentlyActiveViewModels.Count == 0))
            {
                return null;
            }

            // This can return null even when the history is not empty, if no entry is active or
            // can be activated.
            var vm = _MostRecentlyActiveViewModels.LastOrDefault(vm2 => vm2.IsActive || vm2.CanActivate);
            return vm;
        }

        protected override void AddChildViewModel(string regionName, IViewModel childViewModel)
        {
            // 'childViewModel' will be the active view model of the 'flexibleRegionViewModel'
            this.HandleMostRecentlyActiveTabs(childViewModel, true);
            // The history is updated before the base add.
            base.AddChildViewModel(regionName, childViewModel);
        }

        public virtual void FlexibleAddChildViewModel(IViewModel childViewModel)
        {
            // Set before adding so that the selection change raised by the activation below does
            // not reorder the history again.
            _DoNotAddIndependentlyActivatedChildVms = true;
            this.AddChildViewModel(_FlexibleRegionName, childViewModel);
            // The child is prepared before it is made the active view model of the region.
            childViewModel.Prepare(ScopedRegionManager, this._FlexibleRegionName, true);
            base.SetActiveViewModel(_FlexibleRegionName, childViewModel);
            _DoNotAddIndependentlyActivatedChildVms = false;
        }

        protected override void RemoveChildViewModel(string regionName, IViewModel childViewModel)
        {
            HandleMostRecentlyActiveTabs(childViewModel, false);
            base.RemoveChildViewModel(regionName, childViewModel);
        }

        // Remove FlexibleTabItemView and activate next in stack
        public virtual void FlexibleRemoveChildViewModel(IViewModel childViewModel)
        {
            // Dropping the tab from the history first means the lookup below cannot pick the tab
            // being closed.
            this.RemoveChildViewModel(_FlexibleRegionName, childViewModel);
            // Workaround for QRX-28034
            if(childViewModel.State != ViewModelState.Prepared)
            {
                // Only a tab that is in a state other than Prepared is deactivated before release.
                childViewModel.Deactivate();
            }
            childViewModel.Release();

            // The count was just rewritten by the removal. Example: with two tabs, closing one
            // leaves 1, so the remaining tab is activated.
            if (this.TabCount > 0)
            {
                base.SetActiveViewModel(_FlexibleRegionName, GetMostRecentlyActiveTab());
            }
            else
            {
                // With no tabs left, the base history is cleared before the application switches
                // back to home.
                base.ForgetAllMostRecentlyActiveViewModels();
                SwitchBackToHomeInCaseLastExperimentWasClosed();
            }
        }

        // The container ClrEnvironmentTabView may still have some initialization logic for the
        // experiments which needs to take place once the experiment tab items have been removed.
        // Therefore, the container needs to be triggered via the HomeEnvironment.
        // In turn, the container will deactivate this environment tab thus leaving the environment tab region empty.
        private void SwitchBackToHomeInCaseLastExperimentWasClosed()
        {
            var thefuckingeventagg = Container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>();
            // Other code that subscribes to this event does the actual switch to the home
            // environment.
            thefuckingeventagg.GetEvent<SwitchEnvironmentEvent>().Publish(new SwitchEnvironmentArguments(EnvironmentKey.HomeEnvironment));
        }

        void CloseTab(IViewModel viewModel)
        {
            _DoNotAddIndependentlyActivatedChildVms = true;
            FlexibleRemoveChildViewModel(viewModel);
            _DoNotAddIndependentlyActivatedChildVms = false;
        }

        /// <summary>
        /// Guards against re-entry: a nested `CanCloseTabPrivate` call made while `CanCloseTab`
        /// runs returns false.
        /// </summary>
        bool _reCheckingSelectedViewModel = false;

        bool CanCloseTabPrivate(IViewModel viewModel)
        {
            bool bRet;

            if (_reCheckingSelectedViewModel == false)
            {
                try
                {
                    _reCheckingSelectedViewModel = true;
                    bRet = this.CanCloseTab(viewModel);
                }
                finally
                {
                    _reCheckingSelectedViewModel = false;
                }
            }
            else
            {
                return false;
            }

            return bRet;
        }

        void SelectedTabChanged(IViewModel viewModel)
        {
            // Don't reorder while closing tab => selection is jumping from tab to tab
            if (_DoNotAddIndependentlyActivatedChildVms == false)
            {
                HandleMostRecentlyActiveTabs(viewModel, true);
            }
        }

        /// <summary>
        /// Override point. By default every tab may be closed.
        /// </summary>
        protected virtual bool CanCloseTab(IViewModel viewModel)
        {
            return true;
        }

        public System.Windows.Input.ICommand CloseTabCommand
        {
            get
            {
                // Each get builds a new command. Its can-execute check goes through the re-entry
                // guard.
                return new RalsatraParameterCommand<IViewModel>(this, CloseTab, (viewModel) => CanCloseTabPrivate(viewModel));
            }
        }

        public System.Windows.Input.ICommand SelectedTabChangedCommand
        {
            get
            {
                // This command has no can-execute predicate, so every selection change reaches
                // `SelectedTabChanged`.
                return new RalsatraParameterCommand<IViewModel>(this, SelectedTabChanged);
            }
        }
        
#pragma warning restore 1591
    }
}
