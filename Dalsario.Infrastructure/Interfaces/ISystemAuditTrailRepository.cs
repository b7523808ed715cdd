namespace Dalsario.Infrastructure.Interfaces
{
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.ObjectModel.AuditTrail;

    /// <summary>
    /// Stores the entries of the system audit trail.
    /// </summary>
    public interface ISystemAuditTrailRepository : IRepositoryWithTypedId<SystemAuditTrailEntry, int>
    {
    }
}
