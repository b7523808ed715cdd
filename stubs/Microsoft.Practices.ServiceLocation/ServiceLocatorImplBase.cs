// Stand-in for the Common Service Locator 1.0 (Microsoft.Practices.ServiceLocation): base class for locator adapters, written from this program's calls.
namespace Microsoft.Practices.ServiceLocation
{
    /// <summary>
    /// Base class for locator adapters: a subclass implements <c>DoGetInstance</c> and
    /// <c>DoGetAllInstances</c>; the served base class turns failures into
    /// <see cref="CommonServiceLocator.ActivationException"/>.
    /// </summary>
    public abstract class ServiceLocatorImplBase : CommonServiceLocator.ServiceLocatorImplBase, IServiceLocator
    {
    }
}
