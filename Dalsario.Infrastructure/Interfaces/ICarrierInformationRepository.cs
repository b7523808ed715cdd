namespace Dalsario.Infrastructure.Interfaces
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// Stores the information about the carriers.
    /// </summary>
    public interface ICarrierInformationRepository : IRepositoryWithTypedId<CarrierInformation, int>
    {
    }
}
