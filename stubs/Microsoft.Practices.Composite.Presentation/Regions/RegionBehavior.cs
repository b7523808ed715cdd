// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): region behaviors, their collection and factory; written from this program's calls.
namespace Microsoft.Practices.Composite.Presentation.Regions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.ServiceLocation;

    /// <summary>
    /// Base class of region behaviors: set <see cref="Region"/>, then <see cref="Attach"/> runs
    /// <see cref="OnAttach"/>.
    /// </summary>
    public abstract class RegionBehavior : IRegionBehavior
    {
        private IRegion region;

        /// <inheritdoc />
        public IRegion Region
        {
            get
            {
                return this.region;
            }

            set
            {
                if (this.IsAttached)
                {
                    throw new InvalidOperationException("The region of an attached behavior cannot be changed.");
                }

                this.region = value;
            }
        }

        /// <summary>Gets a value indicating whether the behavior was attached.</summary>
        public bool IsAttached { get; private set; }

        /// <inheritdoc />
        public void Attach()
        {
            if (this.region == null)
            {
                throw new InvalidOperationException("The behavior has no region to attach to.");
            }

            this.IsAttached = true;
            this.OnAttach();
        }

        /// <summary>
        /// Starts the behavior on <see cref="Region"/>.
        /// </summary>
        protected abstract void OnAttach();
    }

    /// <summary>
    /// The behaviors of a region, attached as they are added.
    /// </summary>
    public class RegionBehaviorCollection : IRegionBehaviorCollection
    {
        private readonly IRegion region;

        private readonly Dictionary<string, IRegionBehavior> behaviors = new Dictionary<string, IRegionBehavior>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionBehaviorCollection"/> class.
        /// </summary>
        /// <param name="region">The region.</param>
        public RegionBehaviorCollection(IRegion region)
        {
            this.region = region;
        }

        /// <inheritdoc />
        public IRegionBehavior this[string key]
        {
            get { return this.behaviors[key]; }
        }

        /// <inheritdoc />
        public void Add(string key, IRegionBehavior regionBehavior)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            if (regionBehavior == null)
            {
                throw new ArgumentNullException("regionBehavior");
            }

            if (this.behaviors.ContainsKey(key))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "A behavior with the key '{0}' is already in the region.", key), "key");
            }

            this.behaviors.Add(key, regionBehavior);
            regionBehavior.Region = this.region;
            regionBehavior.Attach();
        }

        /// <inheritdoc />
        public bool ContainsKey(string key)
        {
            return this.behaviors.ContainsKey(key);
        }

        /// <inheritdoc />
        public IEnumerator<KeyValuePair<string, IRegionBehavior>> GetEnumerator()
        {
            return this.behaviors.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// Creates the registered behaviors through the service locator.
    /// </summary>
    public class RegionBehaviorFactory : IRegionBehaviorFactory
    {
        private readonly IServiceLocator serviceLocator;

        private readonly Dictionary<string, Type> registeredBehaviors = new Dictionary<string, Type>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionBehaviorFactory"/> class.
        /// </summary>
        /// <param name="serviceLocator">Creates the behaviors.</param>
        public RegionBehaviorFactory(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        /// <inheritdoc />
        public void AddIfMissing(string behaviorKey, Type behaviorType)
        {
            if (behaviorKey == null)
            {
                throw new ArgumentNullException("behaviorKey");
            }

            if (behaviorType == null)
            {
                throw new ArgumentNullException("behaviorType");
            }

            if (!typeof(IRegionBehavior).IsAssignableFrom(behaviorType))
            {
                throw new ArgumentException("The type must implement IRegionBehavior.", "behaviorType");
            }

            if (!this.registeredBehaviors.ContainsKey(behaviorKey))
            {
                this.registeredBehaviors.Add(behaviorKey, behaviorType);
            }
        }

        /// <inheritdoc />
        public bool ContainsKey(string behaviorKey)
        {
            return this.registeredBehaviors.ContainsKey(behaviorKey);
        }

        /// <inheritdoc />
        public IRegionBehavior CreateFromKey(string key)
        {
            Type behaviorType;
            if (!this.registeredBehaviors.TryGetValue(key, out behaviorType))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "No behavior is registered under the key '{0}'.", key), "key");
            }

            return (IRegionBehavior)this.serviceLocator.GetInstance(behaviorType);
        }

        /// <inheritdoc />
        public IEnumerator<string> GetEnumerator()
        {
            return this.registeredBehaviors.Keys.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
