/*
 * Drives an environment selector that exposes the registered environment view models of the
 * standard group and switches between them. It owns a cycler preview child view model. OnPrepare
 * resolves that child and prepares it with the scoped region manager, and the later lifecycle
 * calls activate, deactivate and release it alongside this view model. OnPrepare must therefore
 * run before those calls. While active, it listens for two aggregated events: a direct switch
 * request that names an environment key, and a horizontal swipe that moves to the neighbouring
 * standard environment, wrapping around at either end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Environments;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Device.Dialogs;
using Dalsario.Infrastructure;
using Dalsario.Infrastructure.DataTypes;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.Environments;

namespace Dalsario.Dialogs
{
    public class EnvironmentSelectorViewModel : EnvironmentSelectorViewModelBase, IEnvironmentSelectorViewModel
    {
        /// <summary>
        /// Null until OnPrepare resolves it; OnActivate, OnDeactivate and OnRelease dereference it
        /// without a check.
        /// </summary>
        private IViewModel supervisorViewModel;

        public EnvironmentSelectorViewModel(IUnityContainer container, IEnvironmentRegistry environmentRegistry)
            : base(container, environmentRegistry)
        {
            DisplayName = "Environment";
        }

        public IEnumerable<IEnvironmentViewModel> StandardEnvironmentsGroup
        {
            // The Cast and Where are deferred, so each enumeration reruns the filter over the
            // registered view models and reflects the group as it is at that moment.
            get { return GetAllRegisteredViewModels("Environments").Cast<IEnvironmentViewModel>().Where(viewModel => viewModel.ApplicationEnvironment.GroupName == EnvironmentGroups.Standard); }
        }

        public IViewModel CyclerPreviewViewModel
        {
            get { return supervisorViewModel; }
        }

        public bool IsTestVersion
        {
            get { return false; }
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The child is prepared with this view model's scoped region manager, so its regions
            // live in the same scope.
            supervisorViewModel = Container.Resolve<ICyclerPreviewViewModel>();
            supervisorViewModel.Prepare(ScopedRegionManager);
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            supervisorViewModel.Activate();

            // Subscriptions are added on every activation and removed in OnDeactivate, so both
            // handlers run only between those two calls.
            IEventAggregator eventAggregator = Container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<SwitchEnvironmentEvent>().Subscribe(OnSwitchEnvironment);
            // The filter drops vertical swipes before the handler is invoked; the handler checks
            // the orientation again on its own.
            eventAggregator.GetEvent<SwitchViewOnMotionEvent>().Subscribe(OnSwitchEnvironmentOnMotion,
                                                                           ThreadOption.PublisherThread, false,
                                                                           args => args.SwipeOrientation == MotionSwipeOrientation.Horizontal);
        }

        protected override void OnDeactivate()
        {
            IEventAggregator eventAggregator = Container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<SwitchEnvironmentEvent>().Unsubscribe(OnSwitchEnvironment);
            eventAggregator.GetEvent<SwitchViewOnMotionEvent>().Unsubscribe(OnSwitchEnvironmentOnMotion);

            // Teardown mirrors setup in reverse: events are unsubscribed and the child is
            // deactivated before the base deactivation runs.
            supervisorViewModel.Deactivate();
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            supervisorViewModel.Release();

            base.OnRelease();
        }

        protected override void OnEnvironmentViewModelsCollectionChanged()
        {
            // The group is a computed property, so bindings only re-query it when a change in the
            // underlying collection is announced here.
            OnPropertyChanged("StandardEnvironmentsGroup");
        }

        private void OnSwitchEnvironment(SwitchEnvironmentArguments args)
        {
            ActivateEnvironmentByKey(args.EnvironmentKey.ToString());
        }

        private void OnSwitchEnvironmentOnMotion(SwitchViewOnMotionArguments args)
        {
            if (args.SwipeOrientation != MotionSwipeOrientation.Horizontal) return;

            // Yields -1 when no standard environment is active or the direction is unrecognised;
            // -1 maps to Undefined below, so nothing is activated.
            int environmentIndex = FindNextEnvironmentIndex(args.SwipeDirection);

            EnvironmentKey environmentKey = ChooseEnvironmentKeyBaseOnIndex(environmentIndex);

            if (environmentKey != EnvironmentKey.Undefined)
            {
                ActivateEnvironmentByKey(environmentKey.ToString());
            }
        }

        private int FindNextEnvironmentIndex(MotionSwipeDirection swipeDirection)
        {
            IEnvironmentViewModel activeEnvironmentViewModel = StandardEnvironmentsGroup.FirstOrDefault(seg => seg.IsActive);
            if (activeEnvironmentViewModel == null) return -1;

            // The position is taken from a fresh list of the group, which matches the order used
            // for the count below.
            int currentEnvironmentIdx = StandardEnvironmentsGroup.ToList().IndexOf(activeEnvironmentViewModel);
            switch (swipeDirection)
            {
                case MotionSwipeDirection.PositiveDirection:
                    // Wraps forward: with four environments and index 3 active, the result is 0;
                    // otherwise it is the next index.
                    return currentEnvironmentIdx != StandardEnvironmentsGroup.Count() - 1 ? currentEnvironmentIdx + 1 : 0;

                case MotionSwipeDirection.NegativeDirection:
                    // Wraps backward: with four environments and index 0 active, the result is 3;
                    // otherwise it is the previous index.
                    return currentEnvironmentIdx != 0 ? currentEnvironmentIdx - 1 : (StandardEnvironmentsGroup.Count() - 1);

                default:
                    return -1;

            }
        }

        /// <summary>
        /// Keys are bound to positions, not to the view models found at those positions; any index
        /// outside 0 to 3, including -1, yields Undefined.
        /// </summary>
        private EnvironmentKey ChooseEnvironmentKeyBaseOnIndex(int environmentIndex)
        {
            switch (environmentIndex)
            {
                case 0:
                    return EnvironmentKey.HomeEnvironment;
                case 1:
                    return EnvironmentKey.Experiments;
                case 2:
                    return EnvironmentKey.Runs;
                case 3:
                    return EnvironmentKey.Configuration;
                default:
                    return EnvironmentKey.Undefined;
            }
        }
        #region IEnvironmentSelectorViewModel Members

        /// <summary>
        /// Explicit interface member that exposes the base activation by key through the interface.
        /// </summary>
        void IEnvironmentSelectorViewModel.ActivateEnvironmentByKey(string environmentKey)
        {
            base.ActivateEnvironmentByKey(environmentKey);
        }

        #endregion

    }
}
