/*
 * Turns a WPF TabControl into a Prism region managed by view model state. Unlike the
 * ContentControl and ItemsControl adapters, Adapt performs no checks and sets no items source.
 * AttachBehaviors registers a ViewModelTabControllerRegionBehavior with the TabControl as its
 * host. CreateRegion returns a TabViewModelRegion, so the region carries a HostingViewModel
 * reference.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Presentation.Regions
{
    #region using

    

    #endregion

    public class ViewModelTabControllerRegionAdapter:RegionAdapterBase<TabControl>
    {
        public ViewModelTabControllerRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        /// <summary>
        /// Existing Items or ItemsSource on the TabControl are left as they are; no exception is
        /// raised.
        /// </summary>
        protected override void Adapt(IRegion region, TabControl regionTarget)
        {
        }

        protected override void AttachBehaviors(IRegion region, TabControl regionTarget)
        {
            region.Behaviors.Add(ViewModelTabControllerRegionBehavior.BehaviorKey,
                                 new ViewModelTabControllerRegionBehavior
                                     {
                                         HostControl = regionTarget
                                     });

            base.AttachBehaviors(region, regionTarget);
        }

        protected override IRegion CreateRegion()
        {
            // This region type is needed so the region can hold HostingViewModel, which a plain
            // Region lacks.
            return new TabViewModelRegion();
        }
    }
}
