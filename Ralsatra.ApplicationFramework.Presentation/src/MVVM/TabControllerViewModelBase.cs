/*
 * Keeps track of which child view model was last activated in each child region, and makes sure
 * the children follow the controller's own activation. SetActiveViewModel checks that the view
 * model belongs to the region, deactivates the current one, then activates and remembers the new
 * one. OnActivate reactivates the remembered children and can then give each region without an
 * active child its first activatable one. Preparation hands this controller to every child region
 * that is an ITabViewModelRegion, and release removes that link and clears the memory.
 */
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Regions;
    using Ralsatra.ApplicationFramework.Presentation.Resources;

    /// <summary>
    /// A base implementation for view models acting as controller for a tab control.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "ZK: The IDisposable interface is implemented in the base class.")]
    public abstract class TabControllerViewModelBase : CompositeViewModelBase, ITabControllerViewModel
    {
        /// <summary>
        /// Maps each region name to the child last activated through SetActiveViewModel.
        /// Deactivating a child does not remove its entry; entries are cleared only on release.
        /// </summary>
        private readonly Dictionary<string, IViewModel> mostRecentlyActiveViewModelsByRegionName;

        protected TabControllerViewModelBase(IUnityContainer container)
            : base(container)
        {
            this.mostRecentlyActiveViewModelsByRegionName = new Dictionary<string, IViewModel>();
        }

        /// <summary>
        /// Returns null for a region that was never recorded, instead of the exception the
        /// dictionary indexer would throw.
        /// </summary>
        protected IViewModel GetMostRecentlyActiveViewModel(string regionName)
        {
            if (this.mostRecentlyActiveViewModelsByRegionName.ContainsKey(regionName))
            {
                return this.mostRecentlyActiveViewModelsByRegionName[regionName];
            }
            else
            {
                return null;
            }
        }

        protected void SetMostRecentlyActiveViewModel(string regionName, IViewModel viewModel)
        {
            if (this.mostRecentlyActiveViewModelsByRegionName.ContainsKey(regionName))
            {
                this.mostRecentlyActiveViewModelsByRegionName[regionName] = viewModel;
            }
            else
            {
                this.mostRecentlyActiveViewModelsByRegionName.Add(regionName, viewModel);
            }
        }

        protected void ForgetAllMostRecentlyActiveViewModels()
        {
            this.mostRecentlyActiveViewModelsByRegionName.Clear();
        }

        /// <summary>
        /// Gets the active view model within the specified region.
        /// </summary>
        public IViewModel GetActiveViewModel(string regionName)
        {
            // Returns null when nothing in the region is active.
            return this.GetAllActiveViewModelsInRegion(regionName).FirstOrDefault();
        }

        /// <summary>
        /// Sets a view model as active within the specified region.
        /// </summary>
        /// <param name="viewModel">The view model which is set to active. Set to <c>null</c> to mark no view model as active in the specified region.</param>
        /// <exception cref="ArgumentException">If the <paramref name="viewModel"/> is not part of the specified region.</exception>
        public void SetActiveViewModel(string regionName, IViewModel viewModel)
        {
            // A null view model skips the membership check, because null is the way to leave the
            // region with nothing active.
            if (viewModel != null &&
                !this.GetAllRegisteredViewModels(regionName).Contains(viewModel))
            {
                throw new ArgumentException(TechnicalMessages.RegionDoesNotContainViewModelException, "viewModel");
            }

            var currentActiveViewModel = this.GetAllActiveViewModelsInRegion(regionName).FirstOrDefault();

            // Covers both null-to-null and same-instance requests, so an active view model is
            // never deactivated and then reactivated.
            if (currentActiveViewModel == viewModel)
            {
                // View model is already active within region.
                return;
            }

            if (currentActiveViewModel != null)
            {
                // Deactivation happens before the new view model's CanActivate is checked, so a
                // new view model that cannot activate leaves the region with nothing active.
                currentActiveViewModel.Deactivate();
            }

            // When this is skipped, the region's remembered entry keeps its previous value and
            // OnActivate will still reactivate that view model.
            if (viewModel != null && viewModel.CanActivate)
            {
                this.SetMostRecentlyActiveViewModel(regionName, viewModel);
                viewModel.Activate();
            }
        }

        protected override void OnRelease()
        {
            this.ForgetAllMostRecentlyActiveViewModels();
            foreach (var regionName in this.RegisteredChildRegionNames)
            {
                var region = this.ScopedRegionManager.Regions[regionName] as ITabViewModelRegion;
                if (region != null)
                {
                    region.HostingViewModel = null;
                }
            }

            base.OnRelease();
        }

        internal protected override void OnPrepareInternal(IRegionManager regionManager, string regionName, bool createScopedRegion)
        {
            base.OnPrepareInternal(regionManager, regionName, createScopedRegion);

            // NOTE: Registered TabViewModelRegions get the reference to the hosting VM after this.ScopedRegionManager has been set (by base.OnPrepareInternal())
            foreach (var regionName2 in this.RegisteredChildRegionNames)
            {
                // The "as" cast gives null for regions that are not tab regions, and those are
                // left untouched.
                var region = this.ScopedRegionManager.Regions[regionName2] as ITabViewModelRegion;
                if (region != null)
                {
                    region.HostingViewModel = this;
                }
            }
        }

        protected override void OnActivate()
        {
            // Remembered children are activated without checking what else is active, so a child
            // remembered for region "Main" is brought back each time this controller activates.
            foreach (var viewModel in this.mostRecentlyActiveViewModelsByRegionName.Values)
            {
                if (viewModel.CanActivate)
                {
                    viewModel.Activate();
                }
            }

            // Runs after the remembered children are restored, so the default only fills regions
            // that are still without an active child.
            if (this.ActivateFirstTabPerDefault)
            {
                this.WhenNoViewModelIsActiveInRegion_ActivateFirstPerDefault();
            }
        }

        /// <summary>
        /// Subclasses can return false so that regions with no remembered child stay without an
        /// active tab.
        /// </summary>
        protected virtual bool ActivateFirstTabPerDefault
        {
            get { return true; }
        }

        private void WhenNoViewModelIsActiveInRegion_ActivateFirstPerDefault()
        {
            foreach (var childViewModelsInSameRegion in this.RegisteredChildViewModelsPerRegion)
            {
                if (childViewModelsInSameRegion.FirstOrDefault(vm => vm.State == ViewModelState.Active) == null)
                {
                    // Picks the first child in registration order that can activate. For children
                    // [A (cannot activate), B, C], B is activated; if none can activate, the
                    // region stays inactive.
                    var firstInActivateViewModel = childViewModelsInSameRegion.FirstOrDefault(vm => vm.CanActivate);
                    if (firstInActivateViewModel != null)
                    {
                        firstInActivateViewModel.Activate();
                    }
                }
            }
        }
    }
}
