/*
 * Keeps child view models grouped by the name of the region they are shown in, and carries the
 * parent's lifecycle down to them. On the first prepare the subclass fills the map through
 * RegisterChildViewModels; then the parent is prepared, and each child is prepared into the
 * parent's ScopedRegionManager under its own region name. Activation runs the parent first and
 * then the children, while deactivation, release and dispose handle the children first and the
 * parent last. Release also drops sub-regions that have no views left, and dispose empties the
 * whole map.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// A compositeviewmodelbase is a viewmodel that will contain child viewmodels
    /// </summary>

    public abstract class CompositeViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Maps a region name to the children shown in it, in the order they were added; a region
        /// may map to an empty list, see AddEmptyRegion.
        /// </summary>
        private readonly Dictionary<String, List<IViewModel>> childViewModelsPerRegion;
        /// <summary>
        /// Set after the first RegisterChildViewModels call so that a later prepare does not
        /// register the children again.
        /// </summary>
        private bool childViewModelsRegistered;


        protected CompositeViewModelBase( IUnityContainer container ) : base( container )
        {
            childViewModelsPerRegion = new Dictionary<string, List<IViewModel>>();
        }

        /// <summary>
        /// Called once, from the first OnPrepareInternal and before the parent is prepared;
        /// implementations fill the map with AddChildViewModel or AddEmptyRegion.
        /// </summary>
        protected abstract void RegisterChildViewModels();




        protected IEnumerable<IViewModel> RegisteredChildViewModels
        {
            get
            {
                // A deferred query that runs again on each enumeration: with "Left" holding A and
                // B and "Right" holding C, it yields A, B, C.
                return from viewModels in childViewModelsPerRegion.Values
                              from viewModel in viewModels
                              select viewModel;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1006",
        Justification = "OL: The nested generic is fine here.")]
        protected IEnumerable<IEnumerable<IViewModel>> RegisteredChildViewModelsPerRegion
        {
            get { return from mapRegionToViewModel in childViewModelsPerRegion select mapRegionToViewModel.Value; }
        }

        protected IEnumerable<string> RegisteredChildRegionNames
        {
            get { return childViewModelsPerRegion.Keys; }
        }

        /// <summary>
        /// Returns the stored list itself rather than a copy, so later adds and removes show
        /// through; an unknown region yields an empty sequence instead of throwing.
        /// </summary>
        public IEnumerable<IViewModel> GetAllRegisteredViewModels(string regionName) 
        {
            if (childViewModelsPerRegion.ContainsKey(regionName))
            {
                return childViewModelsPerRegion[regionName];
            }

            return Enumerable.Empty<IViewModel>();
        }


        /// <summary>
        /// Creates the region's list on first use; the same child can be added twice and would then
        /// be prepared, activated and released twice.
        /// </summary>
        protected virtual void AddChildViewModel(string regionName, IViewModel childViewModel)
        {
            if (!childViewModelsPerRegion.Keys.Contains(regionName))
            {
                childViewModelsPerRegion.Add(regionName, new List<IViewModel>());
            }

            childViewModelsPerRegion[regionName].Add(childViewModel);
        }

        protected virtual void RemoveChildViewModel(string regionName, IViewModel childViewModel)
        {
            // The region must already exist, otherwise the indexer throws KeyNotFoundException;
            // the region entry stays even when its list becomes empty.
            childViewModelsPerRegion[regionName].Remove(childViewModel);
        }

        protected internal override void OnPrepareInternal( IRegionManager regionManager, string regionName, bool createScopedRegion )
        {
            // register the viewmodels just once
            if (!childViewModelsRegistered)
            {
                RegisterChildViewModels();
                childViewModelsRegistered = true;
            }
            
            // Children are prepared after the parent and are placed into the parent's
            // ScopedRegionManager, each asking for a scoped region of its own.
            base.OnPrepareInternal( regionManager, regionName, createScopedRegion );

            foreach (var mapRegionToViewModels in childViewModelsPerRegion)
            {
                String subRegionName = mapRegionToViewModels.Key;

                foreach (IViewModel subViewModel in mapRegionToViewModels.Value)
                {
                    subViewModel.Prepare( ScopedRegionManager, subRegionName, true );
                }
            }
        }

        protected override void OnActivate()
        {
            // Parent first, then children in map order; OnDeactivate runs in the reverse order.
            base.OnActivate();

            foreach (List<IViewModel> subViewModels in childViewModelsPerRegion.Values)
            {
                foreach (IViewModel subViewModel in subViewModels)
                {
                    subViewModel.Activate();
                }
            }
        }

        protected override void OnDeactivate()
        {
            foreach (List<IViewModel> subViewModels in childViewModelsPerRegion.Values)
            {
                foreach (IViewModel subViewModel in subViewModels)
                {
                    // Children that are still only Prepared were never activated, so they are not
                    // deactivated.
                    if (subViewModel.State != ViewModelState.Prepared)
                    {
                        subViewModel.Deactivate();
                    }
                }
            }

            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            foreach (var mapRegionToViewModels in childViewModelsPerRegion)
            {
                String subRegionName = mapRegionToViewModels.Key;

                foreach (IViewModel subViewModel in mapRegionToViewModels.Value)
                {
                    subViewModel.Release();
                }

                // cleanup the region if there are no views anymore registered
                if (ScopedRegionManager.Regions[ subRegionName ].Views.Count() == 0)
                {
                    ScopedRegionManager.Regions.Remove( subRegionName );
                }
            }

            base.OnRelease();
        }
        

        protected override void OnDispose()
        {
            foreach (List<IViewModel> subViewModels in childViewModelsPerRegion.Values)
            {
                foreach (IViewModel subViewModel in subViewModels)
                {
                    subViewModel.Dispose();
                }

                // The lists and then the map are emptied so the parent keeps no references to
                // disposed children.
                subViewModels.Clear();
            }

            childViewModelsPerRegion.Clear();
           
            base.OnDispose();
        }

        /// <summary>
        /// Adds a new, empty region with the specified region name. This is so we can release just this region
        /// later at any time before the whole group of viewmodels gets destroyed.
        /// </summary>
        protected void AddEmptyRegion(string regionName)
        {
            // Dictionary.Add throws ArgumentException if the name is already present, so this must
            // come before any AddChildViewModel for that name.
            childViewModelsPerRegion.Add(regionName, new List<IViewModel>());
        }

        /// <summary>
        /// Gets all the views that are currently in the specified region and in active state
        /// </summary>
        /// <param name="regionName">the region name</param>
        /// <returns>collection of active viewmodels in the given region</returns>
        public IEnumerable<IViewModel> GetAllActiveViewModelsInRegion(string regionName) 
        {
            return from viewModel in GetAllRegisteredViewModels( regionName )
                   where viewModel.State == ViewModelState.Active
                   select viewModel;
        }


        public override void DumpState()
        {
            var viewModels = RegisteredChildViewModels;
            foreach (var viewmodel in viewModels)
            {
                ((ViewModelBase) viewmodel).DumpState();
            }

            base.DumpState();
        }
       
    }
}
