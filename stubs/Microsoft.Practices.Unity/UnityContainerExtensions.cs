// Stand-in for Unity 2 (Microsoft.Practices.Unity): the generic and shorter overloads of the container, written from this program's calls.
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Extension methods giving <see cref="IUnityContainer"/> its generic and shorter overloads.
    /// </summary>
    public static class UnityContainerExtensions
    {
        /// <summary>Registers a type with injection members.</summary>
        public static IUnityContainer RegisterType<T>(this IUnityContainer container, params InjectionMember[] injectionMembers)
        {
            return container.RegisterType(typeof(T), null, null, null, injectionMembers);
        }

        /// <summary>Registers a type mapping with injection members.</summary>
        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return container.RegisterType(typeof(TFrom), typeof(TTo), null, null, injectionMembers);
        }

        /// <summary>Registers a type mapping with a lifetime.</summary>
        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return container.RegisterType(typeof(TFrom), typeof(TTo), null, lifetimeManager, injectionMembers);
        }

        /// <summary>Registers a named type mapping.</summary>
        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, string name, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return container.RegisterType(typeof(TFrom), typeof(TTo), name, null, injectionMembers);
        }

        /// <summary>Registers a named type mapping with a lifetime.</summary>
        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return container.RegisterType(typeof(TFrom), typeof(TTo), name, lifetimeManager, injectionMembers);
        }

        /// <summary>Registers a type with a lifetime.</summary>
        public static IUnityContainer RegisterType<T>(this IUnityContainer container, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            return container.RegisterType(typeof(T), null, null, lifetimeManager, injectionMembers);
        }

        /// <summary>Registers a named type.</summary>
        public static IUnityContainer RegisterType<T>(this IUnityContainer container, string name, params InjectionMember[] injectionMembers)
        {
            return container.RegisterType(typeof(T), null, name, null, injectionMembers);
        }

        /// <summary>Registers a named type with a lifetime.</summary>
        public static IUnityContainer RegisterType<T>(this IUnityContainer container, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            return container.RegisterType(typeof(T), null, name, lifetimeManager, injectionMembers);
        }

        /// <summary>Registers a type mapping given by types.</summary>
        public static IUnityContainer RegisterType(this IUnityContainer container, Type from, Type to, params InjectionMember[] injectionMembers)
        {
            return container.RegisterType(from, to, null, null, injectionMembers);
        }

        /// <summary>Registers a type mapping given by types, with a lifetime.</summary>
        public static IUnityContainer RegisterType(this IUnityContainer container, Type from, Type to, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            return container.RegisterType(from, to, null, lifetimeManager, injectionMembers);
        }

        /// <summary>Registers a named type mapping given by types.</summary>
        public static IUnityContainer RegisterType(this IUnityContainer container, Type from, Type to, string name, params InjectionMember[] injectionMembers)
        {
            return container.RegisterType(from, to, name, null, injectionMembers);
        }

        /// <summary>Registers a type given by a <see cref="Type"/>.</summary>
        public static IUnityContainer RegisterType(this IUnityContainer container, Type t, params InjectionMember[] injectionMembers)
        {
            return container.RegisterType(t, null, null, null, injectionMembers);
        }

        /// <summary>Registers a type given by a <see cref="Type"/>, with a lifetime.</summary>
        public static IUnityContainer RegisterType(this IUnityContainer container, Type t, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            return container.RegisterType(t, null, null, lifetimeManager, injectionMembers);
        }

        /// <summary>Registers an object as a container-controlled singleton.</summary>
        public static IUnityContainer RegisterInstance<TInterface>(this IUnityContainer container, TInterface instance)
        {
            return container.RegisterInstance(typeof(TInterface), null, instance, new ContainerControlledLifetimeManager());
        }

        /// <summary>Registers an object with a lifetime.</summary>
        public static IUnityContainer RegisterInstance<TInterface>(this IUnityContainer container, TInterface instance, LifetimeManager lifetimeManager)
        {
            return container.RegisterInstance(typeof(TInterface), null, instance, lifetimeManager);
        }

        /// <summary>Registers a named object as a container-controlled singleton.</summary>
        public static IUnityContainer RegisterInstance<TInterface>(this IUnityContainer container, string name, TInterface instance)
        {
            return container.RegisterInstance(typeof(TInterface), name, instance, new ContainerControlledLifetimeManager());
        }

        /// <summary>Registers a named object with a lifetime.</summary>
        public static IUnityContainer RegisterInstance<TInterface>(this IUnityContainer container, string name, TInterface instance, LifetimeManager lifetimeManager)
        {
            return container.RegisterInstance(typeof(TInterface), name, instance, lifetimeManager);
        }

        /// <summary>Registers an object given with its type as a container-controlled singleton.</summary>
        public static IUnityContainer RegisterInstance(this IUnityContainer container, Type t, object instance)
        {
            return container.RegisterInstance(t, null, instance, new ContainerControlledLifetimeManager());
        }

        /// <summary>Registers a named object given with its type as a container-controlled singleton.</summary>
        public static IUnityContainer RegisterInstance(this IUnityContainer container, Type t, string name, object instance)
        {
            return container.RegisterInstance(t, name, instance, new ContainerControlledLifetimeManager());
        }

        /// <summary>Resolves an object.</summary>
        public static T Resolve<T>(this IUnityContainer container, params ResolverOverride[] overrides)
        {
            return (T)container.Resolve(typeof(T), null, overrides);
        }

        /// <summary>Resolves a named object.</summary>
        public static T Resolve<T>(this IUnityContainer container, string name, params ResolverOverride[] overrides)
        {
            return (T)container.Resolve(typeof(T), name, overrides);
        }

        /// <summary>Resolves an object given by a <see cref="Type"/>.</summary>
        public static object Resolve(this IUnityContainer container, Type t, params ResolverOverride[] overrides)
        {
            return container.Resolve(t, null, overrides);
        }

        /// <summary>Resolves every named registration of a type.</summary>
        public static IEnumerable<T> ResolveAll<T>(this IUnityContainer container, params ResolverOverride[] resolverOverrides)
        {
            return container.ResolveAll(typeof(T), resolverOverrides).Cast<T>();
        }

        /// <summary>Injects the dependencies of an existing object.</summary>
        public static T BuildUp<T>(this IUnityContainer container, T existing, params ResolverOverride[] resolverOverrides)
        {
            return (T)container.BuildUp(typeof(T), existing, null, resolverOverrides);
        }

        /// <summary>Injects the dependencies of an existing object, using a named registration.</summary>
        public static T BuildUp<T>(this IUnityContainer container, T existing, string name, params ResolverOverride[] resolverOverrides)
        {
            return (T)container.BuildUp(typeof(T), existing, name, resolverOverrides);
        }

        /// <summary>Injects the dependencies of an existing object given with its type.</summary>
        public static object BuildUp(this IUnityContainer container, Type t, object existing, params ResolverOverride[] resolverOverrides)
        {
            return container.BuildUp(t, existing, null, resolverOverrides);
        }

        /// <summary>Tells whether a type has a default registration.</summary>
        public static bool IsRegistered<T>(this IUnityContainer container)
        {
            return container.IsRegistered(typeof(T), null);
        }

        /// <summary>Tells whether a type has a registration of the given name.</summary>
        public static bool IsRegistered<T>(this IUnityContainer container, string nameToCheck)
        {
            return container.IsRegistered(typeof(T), nameToCheck);
        }

        /// <summary>Tells whether a type has a default registration.</summary>
        public static bool IsRegistered(this IUnityContainer container, Type typeToCheck)
        {
            return container.IsRegistered(typeToCheck, null);
        }

        /// <summary>Tells whether a type has a registration of the given name.</summary>
        public static bool IsRegistered(this IUnityContainer container, Type typeToCheck, string nameToCheck)
        {
            var unityContainer = container as UnityContainer;
            if (unityContainer != null)
            {
                return unityContainer.IsRegistered(typeToCheck, nameToCheck);
            }

            return container.Registrations.Any(r => r.RegisteredType == typeToCheck && r.Name == nameToCheck);
        }

        /// <summary>Creates an extension with its default constructor and adds it.</summary>
        public static IUnityContainer AddNewExtension<TExtension>(this IUnityContainer container)
            where TExtension : UnityContainerExtension, new()
        {
            return container.AddExtension(new TExtension());
        }

        /// <summary>Gets the added extension of a type.</summary>
        public static TConfigurator Configure<TConfigurator>(this IUnityContainer container)
            where TConfigurator : UnityContainerExtension
        {
            return (TConfigurator)container.Configure(typeof(TConfigurator));
        }
    }
}
