namespace Dalsario.Infrastructure.BaseClasses
{
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;

    /// <summary>
    /// Base class of the Dalsario modules: holds the container the module registers its types in.
    /// </summary>
    public abstract class ModuleBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleBase"/> class.
        /// </summary>
        /// <param name="container">The container the module registers its types in.</param>
        protected ModuleBase(IUnityContainer container)
        {
            this.Container = container;
        }

        /// <summary>
        /// Gets the container the module registers its types in.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Registers <typeparamref name="TTo"/> for <typeparamref name="TFrom"/> so that the calls
        /// through <typeparamref name="TFrom"/> pass the policies of the container's
        /// <see cref="Interception"/> extension (the service call logging).
        /// </summary>
        /// <typeparam name="TFrom">The interface that is resolved.</typeparam>
        /// <typeparam name="TTo">The class that implements it.</typeparam>
        /// <param name="lifetimeManager">The lifetime of the instances; <c>null</c> for a new instance on each resolve.</param>
        protected void RegisterLoggableClass<TFrom, TTo>(LifetimeManager lifetimeManager = null) where TTo : TFrom
        {
            var interceptor = new Interceptor<TransparentProxyInterceptor>();
            var behavior = new InterceptionBehavior<PolicyInjectionBehavior>();
            if (lifetimeManager == null)
            {
                this.Container.RegisterType<TFrom, TTo>(interceptor, behavior);
            }
            else
            {
                this.Container.RegisterType<TFrom, TTo>(lifetimeManager, interceptor, behavior);
            }
        }
    }
}
