/*
 * Turns a WPF ContentControl into a Prism region whose content is driven by view model state.
 * Adapt rejects a control that already has content. AttachBehaviors registers a
 * ViewModelContentControlRegionBehavior pointing at the control. That behavior later writes the
 * chosen active view into Content. CreateRegion supplies an ordinary Region.
 */
using System;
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

    public class ViewModelContentControlRegionAdapter : RegionAdapterBase<ContentControl>
    {
        public ViewModelContentControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, ContentControl regionTarget)
        {
            // Both checks are needed because a binding on Content can exist while its value is
            // still null. Taking over such a control would silently fight the binding, so either
            // case throws.
            if (regionTarget.Content != null || BindingOperations.GetBinding(regionTarget, ContentControl.ContentProperty) != null)
            {
                throw new InvalidOperationException(
                    StringFormatter.Format(CultureInfo.InvariantCulture,
                                           Resources.TechnicalMessages.
                                               ViewModelContentControlRegionAdapter_ContentAlreadySetException));
            }
        }

        protected override void AttachBehaviors(IRegion region, ContentControl regionTarget)
        {
            // The behavior is registered under its own key and given the target control, because
            // it writes to Content directly rather than through a binding.
            region.Behaviors.Add(ViewModelContentControlRegionBehavior.BehaviorKey,
                                 new ViewModelContentControlRegionBehavior
                                     {
                                         HostControl = regionTarget
                                     });

            // The base call then attaches the default region behaviors supplied by the behavior
            // factory.
            base.AttachBehaviors(region, regionTarget);
        }

        protected override IRegion CreateRegion()
        {
            return new Region();
        }
    }
}
