namespace Dalsario.Infrastructure.Interfaces
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// Stores the registered cyclers.
    /// </summary>
    public interface ICyclerRegistrationRepository : IRepositoryWithTypedId<CyclerRegistration, int>
    {
        /// <summary>
        /// Gets the registration of a cycler.
        /// </summary>
        /// <param name="serialNumber">The serial number of the cycler.</param>
        /// <returns>The registration, or <c>null</c>.</returns>
        CyclerRegistration GetBySerialNumber(string serialNumber);
    }
}
