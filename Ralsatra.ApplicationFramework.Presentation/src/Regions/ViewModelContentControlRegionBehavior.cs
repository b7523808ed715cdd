/*
 * A region behavior that shows a single view in a ContentControl. Whenever the base class
 * recomputes which views are active, it sets Content to the last entry of the region's
 * ActiveViews, or to null when no view is active.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Presentation.Regions.Behaviors;
using Microsoft.Practices.Composite.Regions;

namespace Ralsatra.ApplicationFramework.Presentation.Regions
{
    #region using

    

    #endregion

    public class ViewModelContentControlRegionBehavior : ViewModelRegionBehaviorBase, IHostAwareRegionBehavior
    {
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not a public member.")]
        public static readonly string BehaviorKey = "ViewModelContentControlRegionBehavior";
        
        private ContentControl hostControl;
        public DependencyObject HostControl
        {
            get
            {
                return hostControl;
            }
            set
            {
                // The as cast stores null for anything that is not a ContentControl, so the host
                // must be a ContentControl before the region is updated.
                hostControl = value as ContentControl;
            }
        }

        protected override bool IsSingleActiveRegion
        {
            get { return false; }
        }
        
        protected override void OnUpdateAssociatedControl()
        {
            // LastOrDefault picks the most recent entry; for example, with views A and B both
            // active, B is shown, and an empty ActiveViews clears the content.
            hostControl.Content = Region.ActiveViews.LastOrDefault();
        }
    }
}
