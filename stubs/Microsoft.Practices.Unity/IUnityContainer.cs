// Stand-in for Unity 2 (Microsoft.Practices.Unity): the container contract, written from this program's calls.
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Dependency injection container in Unity 2's shape. The generic and shorter overloads are the
    /// extension methods of <see cref="UnityContainerExtensions"/>.
    /// </summary>
    public interface IUnityContainer : IDisposable
    {
        /// <summary>Gets the parent container, or <c>null</c> for a root container.</summary>
        IUnityContainer Parent { get; }

        /// <summary>Gets the registrations of this container and its parents.</summary>
        IEnumerable<ContainerRegistration> Registrations { get; }

        /// <summary>Registers a type mapping.</summary>
        /// <param name="from">The type asked for.</param>
        /// <param name="to">The type built; <c>null</c> means <paramref name="from"/>.</param>
        /// <param name="name">Name of the registration, or <c>null</c>.</param>
        /// <param name="lifetimeManager">Lifetime of the built objects, or <c>null</c> for transient.</param>
        /// <param name="injectionMembers">Injection configuration.</param>
        /// <returns>This container.</returns>
        IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers);

        /// <summary>Registers an existing object.</summary>
        /// <param name="t">The type asked for.</param>
        /// <param name="name">Name of the registration, or <c>null</c>.</param>
        /// <param name="instance">The object.</param>
        /// <param name="lifetime">Lifetime of the object, or <c>null</c> for container controlled.</param>
        /// <returns>This container.</returns>
        IUnityContainer RegisterInstance(Type t, string name, object instance, LifetimeManager lifetime);

        /// <summary>Resolves an object.</summary>
        /// <param name="t">The type asked for.</param>
        /// <param name="name">Name of the registration, or <c>null</c>.</param>
        /// <param name="resolverOverrides">Values that override the configured ones.</param>
        /// <returns>The object.</returns>
        object Resolve(Type t, string name, params ResolverOverride[] resolverOverrides);

        /// <summary>Resolves every named registration of a type.</summary>
        /// <param name="t">The type asked for.</param>
        /// <param name="resolverOverrides">Values that override the configured ones.</param>
        /// <returns>The objects.</returns>
        IEnumerable<object> ResolveAll(Type t, params ResolverOverride[] resolverOverrides);

        /// <summary>Injects the dependencies of an existing object.</summary>
        /// <param name="t">The type of the object.</param>
        /// <param name="existing">The object.</param>
        /// <param name="name">Name of the registration, or <c>null</c>.</param>
        /// <param name="resolverOverrides">Values that override the configured ones.</param>
        /// <returns>The object.</returns>
        object BuildUp(Type t, object existing, string name, params ResolverOverride[] resolverOverrides);

        /// <summary>Tears down an object (nothing to do for the registrations used here).</summary>
        /// <param name="o">The object.</param>
        void Teardown(object o);

        /// <summary>Adds an extension to the container.</summary>
        /// <param name="extension">The extension.</param>
        /// <returns>This container.</returns>
        IUnityContainer AddExtension(UnityContainerExtension extension);

        /// <summary>Gets the added extension of the given type.</summary>
        /// <param name="configurationInterface">The type of the extension.</param>
        /// <returns>The extension, or <c>null</c> if none was added.</returns>
        object Configure(Type configurationInterface);

        /// <summary>Removes every extension.</summary>
        /// <returns>This container.</returns>
        IUnityContainer RemoveAllExtensions();

        /// <summary>Creates a child container.</summary>
        /// <returns>The child container.</returns>
        IUnityContainer CreateChildContainer();
    }
}
