// Stand-in for Unity 2 (Microsoft.Practices.Unity): a registration as listed by the container, written from this program's calls.
namespace Microsoft.Practices.Unity
{
    using System;

    /// <summary>
    /// One registration of a container.
    /// </summary>
    public class ContainerRegistration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerRegistration"/> class.
        /// </summary>
        /// <param name="registeredType">The type asked for.</param>
        /// <param name="mappedToType">The type built.</param>
        /// <param name="name">The name, or <c>null</c>.</param>
        /// <param name="lifetimeManagerType">The type of the lifetime manager.</param>
        internal ContainerRegistration(Type registeredType, Type mappedToType, string name, Type lifetimeManagerType)
        {
            this.RegisteredType = registeredType;
            this.MappedToType = mappedToType;
            this.Name = name;
            this.LifetimeManagerType = lifetimeManagerType;
        }

        /// <summary>Gets the type asked for.</summary>
        public Type RegisteredType { get; private set; }

        /// <summary>Gets the type built.</summary>
        public Type MappedToType { get; private set; }

        /// <summary>Gets the name, or <c>null</c>.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the type of the lifetime manager.</summary>
        public Type LifetimeManagerType { get; private set; }
    }
}
