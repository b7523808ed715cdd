// Stand-in for Unity 2 (Microsoft.Practices.Unity): the container, handing registrations and resolution on to the served Unity 5 container; written from this program's calls.
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Unity.InterceptionExtension;

    /// <summary>
    /// Unity 2 shaped container around a served <see cref="global::Unity.UnityContainer"/>. Lifetime managers,
    /// injection members and overrides are turned into the served ones; interception asked for with
    /// <see cref="Interceptor{TInterceptor}"/> is applied by this stand-in when the object is built.
    /// </summary>
    public class UnityContainer : IUnityContainer
    {
        /// <summary>
        /// Prefix of the hidden registrations that build the target of an intercepted registration.
        /// </summary>
        private const string InterceptedTargetPrefix = "Microsoft.Practices.Unity.InterceptedTarget:";

        private readonly global::Unity.IUnityContainer inner;

        private readonly UnityContainer parent;

        private readonly List<UnityContainerExtension> extensions = new List<UnityContainerExtension>();

        private readonly List<ContainerRegistration> registrations = new List<ContainerRegistration>();

        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnityContainer"/> class.
        /// </summary>
        public UnityContainer()
            : this(new global::Unity.UnityContainer(), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnityContainer"/> class around a served container.
        /// </summary>
        /// <param name="inner">The served container.</param>
        /// <param name="parent">The parent container, or <c>null</c>.</param>
        private UnityContainer(global::Unity.IUnityContainer inner, UnityContainer parent)
        {
            this.inner = inner;
            this.parent = parent;

            // Like Unity 2, a container resolves itself as IUnityContainer; the served container
            // knows only its own contract, so this wrapper is registered with it. It is held
            // weakly so that it is not disposed by the container it wraps.
            this.inner.RegisterInstance(typeof(IUnityContainer), null, this, new global::Unity.Lifetime.ExternallyControlledLifetimeManager());
        }

        /// <inheritdoc />
        public IUnityContainer Parent
        {
            get { return this.parent; }
        }

        /// <inheritdoc />
        public IEnumerable<ContainerRegistration> Registrations
        {
            get
            {
                var own = this.registrations.ToList();
                return this.parent == null ? own : own.Concat(this.parent.Registrations).ToList();
            }
        }

        /// <inheritdoc />
        public IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            to = to ?? from;
            from = from ?? to;
            injectionMembers = injectionMembers ?? new InjectionMember[0];
            var innerLifetime = lifetimeManager == null ? null : lifetimeManager.Inner;

            var factory = injectionMembers.OfType<InjectionFactory>().FirstOrDefault();
            var interceptor = injectionMembers.OfType<InterceptionMember>().Select(m => m.RequestedInterceptor).FirstOrDefault(i => i != null);
            var innerMembers = injectionMembers.Select(m => m.ToInner()).Where(m => m != null).ToArray();

            if (factory != null)
            {
                this.inner.RegisterFactory(
                    from,
                    name,
                    (c, t, n) => factory.Factory(this, t, n),
                    (global::Unity.Lifetime.IFactoryLifetimeManager)innerLifetime);
            }
            else if (interceptor != null && interceptor.CanIntercept(from))
            {
                // The target is resolved, as in Unity 2, from the registration of the type mapped to,
                // so it keeps the lifetime that registration gives; only a target that carries
                // injection members or is the type asked for itself is built by a hidden transient
                // registration. The registration asked for builds a proxy around it, kept by the
                // lifetime manager asked for.
                string targetName = name;
                if (innerMembers.Length > 0 || from == to)
                {
                    targetName = InterceptedTargetPrefix + from.AssemblyQualifiedName + ":" + name;
                    this.inner.RegisterType(to, to, targetName, null, innerMembers);
                }

                Type interfaceType = from;
                this.inner.RegisterFactory(
                    from,
                    name,
                    (c, t, n) => PolicyInjectionProxy.Create(interfaceType, c.Resolve(to, targetName), this),
                    (global::Unity.Lifetime.IFactoryLifetimeManager)innerLifetime);
            }
            else
            {
                this.inner.RegisterType(from, to, name, (global::Unity.Lifetime.ITypeLifetimeManager)innerLifetime, innerMembers);
            }

            this.AddRegistration(from, to, name, lifetimeManager);
            return this;
        }

        /// <inheritdoc />
        public IUnityContainer RegisterInstance(Type t, string name, object instance, LifetimeManager lifetime)
        {
            var innerLifetime = lifetime == null ? new global::Unity.Lifetime.ContainerControlledLifetimeManager() : lifetime.Inner;
            this.inner.RegisterInstance(t, name, instance, (global::Unity.Lifetime.IInstanceLifetimeManager)innerLifetime);
            this.AddRegistration(t, instance == null ? t : instance.GetType(), name, lifetime ?? new ContainerControlledLifetimeManager());
            return this;
        }

        /// <inheritdoc />
        public object Resolve(Type t, string name, params ResolverOverride[] resolverOverrides)
        {
            try
            {
                return this.inner.Resolve(t, name, ResolverOverride.ToInner(resolverOverrides));
            }
            catch (global::Unity.ResolutionFailedException ex)
            {
                throw new ResolutionFailedException(t, name, ex);
            }
        }

        /// <inheritdoc />
        public IEnumerable<object> ResolveAll(Type t, params ResolverOverride[] resolverOverrides)
        {
            // Like Unity 2, only named registrations are returned; the served container does the
            // same when asked for an array.
            try
            {
                var all = (Array)this.inner.Resolve(t.MakeArrayType(), null, ResolverOverride.ToInner(resolverOverrides));
                return all.Cast<object>().ToList();
            }
            catch (global::Unity.ResolutionFailedException ex)
            {
                throw new ResolutionFailedException(t, null, ex);
            }
        }

        /// <inheritdoc />
        public object BuildUp(Type t, object existing, string name, params ResolverOverride[] resolverOverrides)
        {
            try
            {
                return this.inner.BuildUp(t, existing, name, ResolverOverride.ToInner(resolverOverrides));
            }
            catch (global::Unity.ResolutionFailedException ex)
            {
                throw new ResolutionFailedException(t, name, ex);
            }
        }

        /// <inheritdoc />
        public void Teardown(object o)
        {
            // The registrations used here need no teardown.
        }

        /// <inheritdoc />
        public IUnityContainer AddExtension(UnityContainerExtension extension)
        {
            if (extension == null)
            {
                throw new ArgumentNullException("extension");
            }

            this.extensions.Add(extension);
            extension.InitializeExtension(this);
            return this;
        }

        /// <inheritdoc />
        public object Configure(Type configurationInterface)
        {
            return this.extensions.FirstOrDefault(configurationInterface.IsInstanceOfType);
        }

        /// <inheritdoc />
        public IUnityContainer RemoveAllExtensions()
        {
            foreach (var extension in this.extensions)
            {
                extension.Remove();
            }

            this.extensions.Clear();
            return this;
        }

        /// <inheritdoc />
        public IUnityContainer CreateChildContainer()
        {
            return new UnityContainer(this.inner.CreateChildContainer(), this);
        }

        /// <summary>
        /// Tells whether a type is registered under a name here or in a parent container.
        /// </summary>
        /// <param name="typeToCheck">The type.</param>
        /// <param name="nameToCheck">The name, or <c>null</c>.</param>
        /// <returns><c>true</c> if registered.</returns>
        internal bool IsRegistered(Type typeToCheck, string nameToCheck)
        {
            return this.inner.IsRegistered(typeToCheck, nameToCheck);
        }

        /// <summary>
        /// Finds the added extension of a type here or in a parent container.
        /// </summary>
        /// <typeparam name="T">The type of the extension.</typeparam>
        /// <returns>The extension, or <c>null</c>.</returns>
        internal T FindExtension<T>()
            where T : UnityContainerExtension
        {
            for (var container = this; container != null; container = container.parent)
            {
                var found = container.extensions.OfType<T>().FirstOrDefault();
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Disposes the served container and with it the objects it controls.
        /// </summary>
        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;
            this.RemoveAllExtensions();
            this.inner.Dispose();
        }

        private void AddRegistration(Type from, Type to, string name, LifetimeManager lifetimeManager)
        {
            lock (this.registrations)
            {
                this.registrations.RemoveAll(r => r.RegisteredType == from && r.Name == name);
                this.registrations.Add(new ContainerRegistration(
                    from,
                    to,
                    name,
                    lifetimeManager == null ? typeof(TransientLifetimeManager) : lifetimeManager.GetType()));
            }
        }
    }
}
