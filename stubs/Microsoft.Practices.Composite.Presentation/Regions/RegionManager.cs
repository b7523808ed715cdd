// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): the region manager and its attached properties, written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Regions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Presentation.Regions.Behaviors;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.ServiceLocation;

    /// <summary>
    /// Keeps the regions of a scope. Its attached property <c>RegionName</c> marks a control as a
    /// region: once the control is loaded (or <see cref="UpdateRegions"/> is called) the region is
    /// created by the control type's adapter and added to the nearest region manager up the tree
    /// (attached property <c>RegionManager</c>).
    /// </summary>
    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// The name of the region a control hosts.
        /// </summary>
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName",
            typeof(string),
            typeof(RegionManager),
            new PropertyMetadata(OnSetRegionNameCallback));

        /// <summary>
        /// The region manager of an element and the elements inside it.
        /// </summary>
        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager",
            typeof(IRegionManager),
            typeof(RegionManager),
            null);

        private readonly RegionCollection regionCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionManager"/> class.
        /// </summary>
        public RegionManager()
        {
            this.regionCollection = new RegionCollection(this);
        }

        /// <summary>
        /// Raised by <see cref="UpdateRegions"/>: regions waiting for their control are created then.
        /// </summary>
        public static event EventHandler UpdatingRegions;

        /// <inheritdoc />
        public IRegionCollection Regions
        {
            get { return this.regionCollection; }
        }

        /// <summary>
        /// Sets the region name of a control.
        /// </summary>
        /// <param name="regionTarget">The control.</param>
        /// <param name="regionName">The name.</param>
        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            if (regionTarget == null)
            {
                throw new ArgumentNullException("regionTarget");
            }

            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        /// <summary>
        /// Gets the region name of a control.
        /// </summary>
        /// <param name="regionTarget">The control.</param>
        /// <returns>The name, or <c>null</c>.</returns>
        public static string GetRegionName(DependencyObject regionTarget)
        {
            if (regionTarget == null)
            {
                throw new ArgumentNullException("regionTarget");
            }

            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        /// <summary>
        /// Sets the region manager of an element.
        /// </summary>
        /// <param name="target">The element.</param>
        /// <param name="value">The region manager.</param>
        public static void SetRegionManager(DependencyObject target, IRegionManager value)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            target.SetValue(RegionManagerProperty, value);
        }

        /// <summary>
        /// Gets the region manager set on an element.
        /// </summary>
        /// <param name="target">The element.</param>
        /// <returns>The region manager, or <c>null</c>.</returns>
        public static IRegionManager GetRegionManager(DependencyObject target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            return (IRegionManager)target.GetValue(RegionManagerProperty);
        }

        /// <summary>
        /// Creates the regions still waiting for their control.
        /// </summary>
        public static void UpdateRegions()
        {
            EventHandler handler = UpdatingRegions;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }

        /// <inheritdoc />
        public IRegionManager CreateRegionManager()
        {
            return new RegionManager();
        }

        private static void OnSetRegionNameCallback(DependencyObject element, DependencyPropertyChangedEventArgs args)
        {
            if (args.NewValue == null)
            {
                return;
            }

            var behavior = new DelayedRegionCreationBehavior(ServiceLocator.Current.GetInstance<RegionAdapterMappings>())
            {
                TargetElement = element
            };
            behavior.Attach();
        }

        /// <summary>
        /// The regions of a manager, by name.
        /// </summary>
        private sealed class RegionCollection : IRegionCollection
        {
            private readonly IRegionManager regionManager;

            private readonly List<IRegion> regions = new List<IRegion>();

            public RegionCollection(IRegionManager regionManager)
            {
                this.regionManager = regionManager;
            }

            public IRegion this[string regionName]
            {
                get
                {
                    // Regions whose control waits for its region manager are created first.
                    UpdateRegions();
                    IRegion region = this.GetRegionByName(regionName);
                    if (region == null)
                    {
                        throw new KeyNotFoundException(string.Format(CultureInfo.CurrentCulture, "The region manager does not contain the {0} region.", regionName));
                    }

                    return region;
                }
            }

            public void Add(IRegion region)
            {
                if (region == null)
                {
                    throw new ArgumentNullException("region");
                }

                if (region.Name == null)
                {
                    throw new InvalidOperationException("A region without a name cannot be added to a region manager.");
                }

                if (this.GetRegionByName(region.Name) != null)
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "A region named '{0}' is already registered.", region.Name));
                }

                this.regions.Add(region);
                region.RegionManager = this.regionManager;
            }

            public bool Remove(string regionName)
            {
                IRegion region = this.GetRegionByName(regionName);
                if (region == null)
                {
                    return false;
                }

                this.regions.Remove(region);
                region.RegionManager = null;
                return true;
            }

            public bool ContainsRegionWithName(string regionName)
            {
                UpdateRegions();
                return this.GetRegionByName(regionName) != null;
            }

            public IEnumerator<IRegion> GetEnumerator()
            {
                return this.regions.ToList().GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            private IRegion GetRegionByName(string regionName)
            {
                return this.regions.FirstOrDefault(r => r.Name == regionName);
            }
        }
    }
}
