// Stand-in for Unity 2 (Microsoft.Practices.Unity): lifetime managers, each handing on to the served Unity 5 manager of the same meaning; written from this program's calls.
namespace Microsoft.Practices.Unity
{
    using System;

    /// <summary>
    /// Decides how long an object built by the container is kept. Like in Unity 2, one instance
    /// belongs to one registration.
    /// </summary>
    public abstract class LifetimeManager
    {
        /// <summary>
        /// The served manager made for the registration.
        /// </summary>
        private global::Unity.Lifetime.LifetimeManager inner;

        /// <summary>
        /// Gets the served manager of this lifetime, made on first use.
        /// </summary>
        internal global::Unity.Lifetime.LifetimeManager Inner
        {
            get
            {
                if (this.inner == null)
                {
                    this.inner = this.CreateInner();
                }

                return this.inner;
            }
        }

        /// <summary>
        /// Makes the served manager of this lifetime.
        /// </summary>
        /// <returns>The served manager.</returns>
        internal abstract global::Unity.Lifetime.LifetimeManager CreateInner();
    }

    /// <summary>
    /// One object per container (a singleton), disposed with the container.
    /// </summary>
    public class ContainerControlledLifetimeManager : LifetimeManager
    {
        internal override global::Unity.Lifetime.LifetimeManager CreateInner()
        {
            return new global::Unity.Lifetime.ContainerControlledLifetimeManager();
        }
    }

    /// <summary>
    /// A new object on every resolve.
    /// </summary>
    public class TransientLifetimeManager : LifetimeManager
    {
        internal override global::Unity.Lifetime.LifetimeManager CreateInner()
        {
            return new global::Unity.Lifetime.TransientLifetimeManager();
        }
    }

    /// <summary>
    /// One object per container, held weakly and never disposed by the container.
    /// </summary>
    public class ExternallyControlledLifetimeManager : LifetimeManager
    {
        internal override global::Unity.Lifetime.LifetimeManager CreateInner()
        {
            return new global::Unity.Lifetime.ExternallyControlledLifetimeManager();
        }
    }

    /// <summary>
    /// One object per container and per child container.
    /// </summary>
    public class HierarchicalLifetimeManager : LifetimeManager
    {
        internal override global::Unity.Lifetime.LifetimeManager CreateInner()
        {
            return new global::Unity.Lifetime.HierarchicalLifetimeManager();
        }
    }

    /// <summary>
    /// One object per thread.
    /// </summary>
    public class PerThreadLifetimeManager : LifetimeManager
    {
        internal override global::Unity.Lifetime.LifetimeManager CreateInner()
        {
            return new global::Unity.Lifetime.PerThreadLifetimeManager();
        }
    }
}
