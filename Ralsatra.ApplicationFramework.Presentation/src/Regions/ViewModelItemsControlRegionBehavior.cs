/*
 * A region behavior for ItemsControl targets that keeps the base class's view-model-driven
 * activation but needs no extra push into the control. The adapter has already bound ItemsSource
 * to the region's ActiveViews.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Practices.Composite.Presentation.Regions.Behaviors;

namespace Ralsatra.ApplicationFramework.Presentation.Regions
{
    #region using

    

    #endregion

    public class ViewModelItemsControlRegionBehavior : ViewModelRegionBehaviorBase, IHostAwareRegionBehavior
    {
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not a public member.")]
        public static readonly string BehaviorKey = "ViewModelItemsControlRegionBehavior";
        
        private ItemsControl hostControl;
        public DependencyObject HostControl
        {
            get
            {
                return hostControl;
            }
            set
            {
                // A DependencyObject that is not an ItemsControl is stored as null; this class
                // never reads the field itself.
                hostControl = value as ItemsControl;
            }
        }

        protected override bool IsSingleActiveRegion
        {
            get { return false; }
        }
        
        /// <summary>
        /// Left empty because the ItemsSource binding made by the adapter already reflects
        /// activation changes.
        /// </summary>
        protected override void OnUpdateAssociatedControl()
        {
            
        }
    }
}
