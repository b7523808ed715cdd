namespace Dalsario.Infrastructure.Interfaces
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// Stores the system channels.
    /// </summary>
    public interface ISystemChannelRepository : IRepositoryWithTypedId<SystemChannel, int>
    {
    }
}
