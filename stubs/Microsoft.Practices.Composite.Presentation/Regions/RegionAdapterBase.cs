// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): region adapters and their mappings to control types, written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Regions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows;
    using Microsoft.Practices.Composite.Presentation.Regions.Behaviors;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// Base class of the adapters that turn a control of type <typeparamref name="T"/> into a region:
    /// create the region, adapt the control to it, then attach the adapter's and the default behaviors.
    /// </summary>
    /// <typeparam name="T">The control type.</typeparam>
    public abstract class RegionAdapterBase<T> : IRegionAdapter
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegionAdapterBase{T}"/> class.
        /// </summary>
        /// <param name="regionBehaviorFactory">Creates the default behaviors of new regions.</param>
        protected RegionAdapterBase(IRegionBehaviorFactory regionBehaviorFactory)
        {
            this.RegionBehaviorFactory = regionBehaviorFactory;
        }

        /// <summary>Gets or sets the factory of the default behaviors.</summary>
        public IRegionBehaviorFactory RegionBehaviorFactory { get; set; }

        /// <summary>
        /// Creates the region of a control.
        /// </summary>
        /// <param name="regionTarget">The control.</param>
        /// <param name="regionName">The region's name.</param>
        /// <returns>The region.</returns>
        public IRegion Initialize(T regionTarget, string regionName)
        {
            if (regionTarget == null)
            {
                throw new ArgumentNullException("regionTarget");
            }

            IRegion region = this.CreateRegion();
            region.Name = regionName;
            this.Adapt(region, regionTarget);
            this.AttachBehaviors(region, regionTarget);
            this.AttachDefaultBehaviors(region, regionTarget);
            return region;
        }

        /// <inheritdoc />
        IRegion IRegionAdapter.Initialize(object regionTarget, string regionName)
        {
            var target = regionTarget as T;
            if (target == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The adapter needs a {0} as region target.", typeof(T).Name));
            }

            return this.Initialize(target, regionName);
        }

        /// <summary>
        /// Adds every behavior of the factory that the region lacks, telling host-aware ones their control.
        /// </summary>
        /// <param name="region">The region.</param>
        /// <param name="regionTarget">The control.</param>
        protected virtual void AttachDefaultBehaviors(IRegion region, T regionTarget)
        {
            if (this.RegionBehaviorFactory == null)
            {
                return;
            }

            var host = regionTarget as DependencyObject;
            foreach (string behaviorKey in this.RegionBehaviorFactory)
            {
                if (!region.Behaviors.ContainsKey(behaviorKey))
                {
                    IRegionBehavior behavior = this.RegionBehaviorFactory.CreateFromKey(behaviorKey);
                    var hostAware = behavior as IHostAwareRegionBehavior;
                    if (host != null && hostAware != null)
                    {
                        hostAware.HostControl = host;
                    }

                    region.Behaviors.Add(behaviorKey, behavior);
                }
            }
        }

        /// <summary>
        /// Adds the adapter's own behaviors; none by default.
        /// </summary>
        /// <param name="region">The region.</param>
        /// <param name="regionTarget">The control.</param>
        protected virtual void AttachBehaviors(IRegion region, T regionTarget)
        {
        }

        /// <summary>
        /// Adapts the control to the region.
        /// </summary>
        /// <param name="region">The region.</param>
        /// <param name="regionTarget">The control.</param>
        protected abstract void Adapt(IRegion region, T regionTarget);

        /// <summary>
        /// Creates the region.
        /// </summary>
        /// <returns>The region.</returns>
        protected abstract IRegion CreateRegion();
    }

    /// <summary>
    /// The region adapter of each control type.
    /// </summary>
    public class RegionAdapterMappings
    {
        private readonly Dictionary<Type, IRegionAdapter> mappings = new Dictionary<Type, IRegionAdapter>();

        /// <summary>
        /// Registers the adapter of a control type.
        /// </summary>
        /// <param name="controlType">The control type.</param>
        /// <param name="adapter">The adapter.</param>
        public void RegisterMapping(Type controlType, IRegionAdapter adapter)
        {
            if (controlType == null)
            {
                throw new ArgumentNullException("controlType");
            }

            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            if (this.mappings.ContainsKey(controlType))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "A region adapter is already registered for {0}.", controlType.Name));
            }

            this.mappings.Add(controlType, adapter);
        }

        /// <summary>
        /// Gets the adapter of a control type, or of its nearest base type that has one.
        /// </summary>
        /// <param name="controlType">The control type.</param>
        /// <returns>The adapter.</returns>
        public IRegionAdapter GetMapping(Type controlType)
        {
            for (Type type = controlType; type != null; type = type.BaseType)
            {
                IRegionAdapter adapter;
                if (this.mappings.TryGetValue(type, out adapter))
                {
                    return adapter;
                }
            }

            throw new KeyNotFoundException(string.Format(CultureInfo.CurrentCulture, "No region adapter is registered for {0}.", controlType));
        }
    }
}
