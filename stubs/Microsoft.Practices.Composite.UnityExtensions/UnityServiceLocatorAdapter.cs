// Stand-in for Prism 2 (Microsoft.Practices.Composite.UnityExtensions): the service locator over a Unity container, written from this program's calls.
namespace Microsoft.Practices.Composite.UnityExtensions
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// A service locator that resolves from a Unity container.
    /// </summary>
    public class UnityServiceLocatorAdapter : ServiceLocatorImplBase
    {
        private readonly IUnityContainer unityContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnityServiceLocatorAdapter"/> class.
        /// </summary>
        /// <param name="unityContainer">The container.</param>
        public UnityServiceLocatorAdapter(IUnityContainer unityContainer)
        {
            this.unityContainer = unityContainer;
        }

        /// <inheritdoc />
        protected override object DoGetInstance(Type serviceType, string key)
        {
            return this.unityContainer.Resolve(serviceType, key);
        }

        /// <inheritdoc />
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return this.unityContainer.ResolveAll(serviceType);
        }
    }
}
