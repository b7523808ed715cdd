// Stand-in for the Common Service Locator 1.0 (Microsoft.Practices.ServiceLocation): the ambient locator, written from this program's calls.
namespace Microsoft.Practices.ServiceLocation
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Delegate that returns the current service locator.
    /// </summary>
    /// <returns>The locator to use.</returns>
    public delegate IServiceLocator ServiceLocatorProvider();

    /// <summary>
    /// Holds the ambient service locator. It hands on to the served
    /// <see cref="CommonServiceLocator.ServiceLocator"/>, so a locator set through either API is seen
    /// by both.
    /// </summary>
    public static class ServiceLocator
    {
        /// <summary>
        /// Gets the current locator, or <c>null</c> while no provider has been set (callers test
        /// <c>ServiceLocator.Current != null</c> before using it).
        /// </summary>
        public static IServiceLocator Current
        {
            get
            {
                if (!CommonServiceLocator.ServiceLocator.IsLocationProviderSet)
                {
                    return null;
                }

                CommonServiceLocator.IServiceLocator current = CommonServiceLocator.ServiceLocator.Current;
                if (current == null)
                {
                    return null;
                }

                return current as IServiceLocator ?? new ServiceLocatorAdapter(current);
            }
        }

        /// <summary>
        /// Sets the delegate that supplies the current locator.
        /// </summary>
        /// <param name="newProvider">The provider; <c>null</c> clears it.</param>
        public static void SetLocatorProvider(ServiceLocatorProvider newProvider)
        {
            if (newProvider == null)
            {
                CommonServiceLocator.ServiceLocator.SetLocatorProvider(null);
            }
            else
            {
                CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => newProvider());
            }
        }

        /// <summary>
        /// Presents a locator of the served library under the old contract.
        /// </summary>
        private sealed class ServiceLocatorAdapter : IServiceLocator
        {
            private readonly CommonServiceLocator.IServiceLocator inner;

            public ServiceLocatorAdapter(CommonServiceLocator.IServiceLocator inner)
            {
                this.inner = inner;
            }

            public object GetService(Type serviceType)
            {
                return this.inner.GetService(serviceType);
            }

            public object GetInstance(Type serviceType)
            {
                return this.inner.GetInstance(serviceType);
            }

            public object GetInstance(Type serviceType, string key)
            {
                return this.inner.GetInstance(serviceType, key);
            }

            public IEnumerable<object> GetAllInstances(Type serviceType)
            {
                return this.inner.GetAllInstances(serviceType);
            }

            public TService GetInstance<TService>()
            {
                return this.inner.GetInstance<TService>();
            }

            public TService GetInstance<TService>(string key)
            {
                return this.inner.GetInstance<TService>(key);
            }

            public IEnumerable<TService> GetAllInstances<TService>()
            {
                return this.inner.GetAllInstances<TService>();
            }
        }
    }
}
