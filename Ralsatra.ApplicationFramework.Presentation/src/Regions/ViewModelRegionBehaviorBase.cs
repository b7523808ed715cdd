/*
 * Base class for region behaviors that let view model state decide which views in a region are
 * active. OnAttach subscribes to changes of the region's view collection. Each change reconciles
 * ObservedViewModels with the view models of the views now in the region, subscribing to
 * ViewModelStateChanged on new ones and unsubscribing from departed ones. Both a collection change
 * and a state change run UpdateViewStatesBasedOnViewModelStates. That method activates the view of
 * every Active view model and deactivates other views that are active. It then calls
 * OnUpdateAssociatedControl so subclasses can push the result into their control. Every view in
 * the region must be an IView with a non-null view model.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Regions
{
    #region using

   

    #endregion

    public abstract class ViewModelRegionBehaviorBase : RegionBehavior
    {
        /// <summary>
        /// Exactly the view models whose ViewModelStateChanged event currently has this behavior's
        /// handler attached.
        /// </summary>
        private readonly List<IViewModel> observedViewModels;
        
        protected List<IViewModel> ObservedViewModels
        {
            get { return observedViewModels; }
        }

        private bool updatingRegionState;
        protected abstract bool IsSingleActiveRegion { get; }

        /// <summary>
        /// Matches by reference on the view model's View; returns null when no observed view model
        /// owns the view.
        /// </summary>
        protected IViewModel GetViewModelByView(IView view)
        {
            return ObservedViewModels.FirstOrDefault(vm => vm.View == view);
        }

        private void UpdateViewStatesBasedOnViewModelStates()
        {
            // The flag is set only around OnUpdateAssociatedControl, so only a state change raised
            // from inside the subclass update is ignored here.
            if (updatingRegionState)
            {
                // If we are already updating the region state, don't do anything to avoid infinite loops
                return;
            }

            // Example: A Active, B inactive with its view active, C inactive and not active gives
            // A activated, B deactivated, and C left untouched.
            foreach (IViewModel vm in ObservedViewModels)
            {
                if (vm.State == ViewModelState.Active)
                {
                    Region.Activate(vm.View);
                }
                else if (Region.ActiveViews.Contains(vm.View))
                {
                    Region.Deactivate(vm.View);
                }
            }

            // The finally block clears the flag even if the subclass update throws, so later
            // updates are not silently skipped.
            try
            {
                updatingRegionState = true;
                OnUpdateAssociatedControl();
            }
            finally
            {
                updatingRegionState = false;
            }
        }

        protected override void OnAttach()
        {
            // DEV NOTE: We need to listen to NotifyCollectionChanged, as many Ienumerable collection do not implement INotifyPropertyChanged, so it's not reliable
            Region.Views.CollectionChanged += ViewsCollectionInControlledRegionChanged;
        }

        private void ViewsCollectionInControlledRegionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
                // Detach the event handler when the ViewModel is not in the region when the view is disposed
                foreach (IViewModel observedViewModel in ObservedViewModels.Where(observedViewModel => !Region.Views.Cast<IView>().Any(view => view.ViewModel == observedViewModel)).ToList())
                {
                    observedViewModel.ViewModelStateChanged -= ObservedViewModelStateChanged;
                    ObservedViewModels.Remove(observedViewModel);
                }

                foreach (IView view in Region.Views)
                {
                    // Contains compares view models, so two views sharing one view model subscribe
                    // it only once.
                    if (!ObservedViewModels.Contains(view.ViewModel))
                    {
                        IViewModel viewModel = view.ViewModel;

                        // A view whose ViewModel is null fails here with a NullReferenceException.
                        viewModel.ViewModelStateChanged += ObservedViewModelStateChanged;
                        ObservedViewModels.Add(viewModel);
                    }
                }

                // The recompute runs on every kind of collection change, including removals and
                // resets.
                UpdateViewStatesBasedOnViewModelStates();
        }

        /// <summary>
        /// The sender is ignored; any single state change triggers a full pass over all observed
        /// view models.
        /// </summary>
        private void ObservedViewModelStateChanged(object sender, System.EventArgs e)
        {
            UpdateViewStatesBasedOnViewModelStates();
        }

        /// <summary>
        /// Default no-op hook, always called with updatingRegionState set to true.
        /// </summary>
        protected virtual void OnUpdateAssociatedControl()
        {
            
        }

        protected ViewModelRegionBehaviorBase()
        {
            observedViewModels = new List<IViewModel>();
        }
    }
}
