// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): creation and registration of the region of a control named with RegionManager.RegionName, written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Regions.Behaviors
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// Waits until a control named as a region is loaded (or <see cref="RegionManager.UpdateRegions"/>
    /// is called), creates its region with the adapter of its type, and adds the region to the
    /// nearest region manager up the logical (or visual) tree once one is found; at each later
    /// update it moves the region to the manager then found (removing it from the former one when
    /// the control has left that manager's scope, as when a dialog's view is released).
    /// </summary>
    public class DelayedRegionCreationBehavior
    {
        private readonly RegionAdapterMappings regionAdapterMappings;

        private IRegion region;

        private IRegionManager attachedRegionManager;

        private bool attached;

        /// <summary>
        /// Initializes a new instance of the <see cref="DelayedRegionCreationBehavior"/> class.
        /// </summary>
        /// <param name="regionAdapterMappings">The adapters by control type.</param>
        public DelayedRegionCreationBehavior(RegionAdapterMappings regionAdapterMappings)
        {
            this.regionAdapterMappings = regionAdapterMappings;
        }

        /// <summary>Gets or sets the control named as a region.</summary>
        public DependencyObject TargetElement { get; set; }

        /// <summary>
        /// Starts waiting for the control.
        /// </summary>
        public void Attach()
        {
            if (this.attached)
            {
                return;
            }

            this.attached = true;
            RegionManager.UpdatingRegions += this.OnUpdatingRegions;
            var frameworkElement = this.TargetElement as FrameworkElement;
            if (frameworkElement != null)
            {
                frameworkElement.Loaded += this.OnElementLoaded;
            }
        }

        /// <summary>
        /// Stops waiting.
        /// </summary>
        public void Detach()
        {
            if (!this.attached)
            {
                return;
            }

            this.attached = false;
            RegionManager.UpdatingRegions -= this.OnUpdatingRegions;
            var frameworkElement = this.TargetElement as FrameworkElement;
            if (frameworkElement != null)
            {
                frameworkElement.Loaded -= this.OnElementLoaded;
            }
        }

        private static IRegionManager FindRegionManager(DependencyObject element)
        {
            for (DependencyObject current = element; current != null; current = GetParent(current))
            {
                IRegionManager regionManager = RegionManager.GetRegionManager(current);
                if (regionManager != null)
                {
                    return regionManager;
                }
            }

            return null;
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            DependencyObject parent = LogicalTreeHelper.GetParent(element);
            if (parent == null && (element is Visual || element is System.Windows.Media.Media3D.Visual3D))
            {
                parent = VisualTreeHelper.GetParent(element);
            }

            return parent;
        }

        private void OnUpdatingRegions(object sender, EventArgs e)
        {
            this.TryCreateAndRegisterRegion();
        }

        private void OnElementLoaded(object sender, RoutedEventArgs e)
        {
            this.TryCreateAndRegisterRegion();
        }

        private void TryCreateAndRegisterRegion()
        {
            DependencyObject target = this.TargetElement;
            if (target == null)
            {
                this.Detach();
                return;
            }

            if (!target.CheckAccess())
            {
                return;
            }

            if (this.region == null)
            {
                string regionName = RegionManager.GetRegionName(target);
                this.region = this.regionAdapterMappings.GetMapping(target.GetType()).Initialize(target, regionName);
            }

            IRegionManager regionManager = FindRegionManager(target);
            if (regionManager == this.attachedRegionManager)
            {
                return;
            }

            // Looked up by enumeration: the collection's name lookups update the regions again.
            if (this.attachedRegionManager != null && this.attachedRegionManager.Regions.Contains(this.region))
            {
                this.attachedRegionManager.Regions.Remove(this.region.Name);
            }

            this.attachedRegionManager = regionManager;
            if (regionManager != null)
            {
                regionManager.Regions.Remove(this.region.Name);
                regionManager.Regions.Add(this.region);
            }
        }
    }
}
