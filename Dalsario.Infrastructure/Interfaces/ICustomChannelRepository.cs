namespace Dalsario.Infrastructure.Interfaces
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// Stores the custom channels.
    /// </summary>
    public interface ICustomChannelRepository : IRepositoryWithTypedId<CustomChannel, int>
    {
    }
}
