// Stand-in for the Common Service Locator 1.0 (Microsoft.Practices.ServiceLocation): the locator contract, written from this program's calls.
namespace Microsoft.Practices.ServiceLocation
{
    /// <summary>
    /// The generic service locator contract under its old namespace; every member comes from the
    /// served <see cref="CommonServiceLocator.IServiceLocator"/>.
    /// </summary>
    public interface IServiceLocator : CommonServiceLocator.IServiceLocator
    {
    }
}
