/*
 * Links a TabControl to a region of view models. Whenever the region's observed view models
 * change, the tab items are made to match their views, and the region's first active view is
 * selected. When the user selects a tab, the selected view's view model is reported to the hosting
 * tab controller view model. A flag set during updates keeps selection changes made by code from
 * being reported back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Presentation.Regions.Behaviors;
using Microsoft.Practices.Composite.Regions;
using Ralsatra.ApplicationFramework.Presentation.MVVM;


namespace Ralsatra.ApplicationFramework.Presentation.Regions
{
    public class ViewModelTabControllerRegionBehavior : ViewModelRegionBehaviorBase, IHostAwareRegionBehavior
    {
       public static readonly string BehaviorKey = "ViewModelTabControllerRegionBehavior";


       private bool isUpdatingHostControl;
        private TabControl hostControl;



        public DependencyObject HostControl
        {
            get { return this.hostControl; }
            // Anything that is not a TabControl becomes null here, and OnAttach then fails on the
            // event subscription, so the host must be a TabControl.
            set { this.hostControl = value as TabControl; }
        }



        private MVVM.ITabControllerViewModel HostingViewModel
        {
            // The region must implement ITabViewModelRegion, or this cast throws.
            get { return ((ITabViewModelRegion) Region).HostingViewModel; }
        }


        protected override bool IsSingleActiveRegion
        {
            get { return true; }
        }

        protected override void OnAttach()
        {
            base.OnAttach();
            this.hostControl.SelectionChanged += HostControl_SelectionChanged;
        }

        private void HostControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event, so selectors nested inside tab content also
            // raise it here; only the TabControl's own changes count.
            if (e.OriginalSource != this.hostControl)
            {
                return;
            }
            // Selection changes made by OnUpdateAssociatedControl are ignored so that they are not
            // reported back as user choices.
            if (this.isUpdatingHostControl)
            {
                return;
            }

            if (this.hostControl.SelectedItem != null)
            {
                HostingViewModel.SetActiveViewModel(Region.Name, ((Presentation.MVVM.IView) this.hostControl.SelectedItem).ViewModel );
            }
            else
            {
                // A cleared selection is reported as a null active view model.
                HostingViewModel.SetActiveViewModel(Region.Name, null );
            }
        }

        protected override void OnUpdateAssociatedControl()
        {
                try
                {
                    this.isUpdatingHostControl = true;

                    // ToList collects the stale views first, since removing items while
                    // enumerating Items would throw.
                    this.hostControl.Items.Cast<Presentation.MVVM.IView>()
                                    .Where( view =>!ObservedViewModels.Any( vm => vm.View == view ) )
                                    .ToList()
                                    .ForEach( view => this.hostControl.Items.Remove( view ) );

                    foreach (IViewModel viewModel in ObservedViewModels)
                    {
                        if (!this.hostControl.Items.Contains(viewModel.View))
                        {
                            this.hostControl.Items.Add(viewModel.View);
                        }
                    }

                    // FirstOrDefault gives null when no view is active, which leaves no tab
                    // selected.
                    this.hostControl.SelectedItem = Region.ActiveViews.FirstOrDefault();
                }
                finally
                {
                    this.isUpdatingHostControl = false;
                }
        }
    }
}
