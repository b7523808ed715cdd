/*
 * Turns a WPF ItemsControl into a Prism region listing the active views. Adapt refuses a control
 * that already has an items source. It then hands the region's ActiveViews collection to the
 * control. ActiveViews raises collection change notifications, so the displayed items follow every
 * Activate and Deactivate that the attached ViewModelItemsControlRegionBehavior performs.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Presentation.Regions
{
    #region using

    

    #endregion

    public class ViewModelItemsControlRegionAdapter : RegionAdapterBase<ItemsControl>
    {
        public ViewModelItemsControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, ItemsControl regionTarget)
        {
            // A binding on ItemsSource counts as taken even when its current value is null, since
            // assigning a new source would replace that binding.
            if (regionTarget.ItemsSource != null || BindingOperations.GetBinding(regionTarget, ItemsControl.ItemsSourceProperty) != null)
            {
                throw new System.InvalidOperationException(
                    StringFormatter.Format(CultureInfo.InvariantCulture,
                                           Resources.TechnicalMessages.ViewModelItemsControlRegionAdapter_ItemsControlHasItemsSourceException));
            }

            // The live ActiveViews collection is assigned, not a snapshot, so views whose view
            // model becomes inactive drop out of the list without further code.
            regionTarget.ItemsSource = region.ActiveViews;
        }

        protected override void AttachBehaviors(IRegion region, ItemsControl regionTarget)
        {
            // Registered under its own key; the base call afterwards adds the factory's default
            // behaviors.
            region.Behaviors.Add(ViewModelItemsControlRegionBehavior.BehaviorKey,
                                 new ViewModelItemsControlRegionBehavior
                                     {
                                         HostControl = regionTarget
                                     });

            base.AttachBehaviors(region, regionTarget);
        }

        protected override IRegion CreateRegion()
        {
            return new Region();
        }
    }
}
