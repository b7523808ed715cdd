using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate;
using Dalsario.ObjectModel.AuditTrail;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the SystemAuditTrailEntries
    /// </summary>
    public class SystemAuditTrailRepository : RepositoryBase<SystemAuditTrailEntry, int>, ISystemAuditTrailRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public SystemAuditTrailRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }
    }
}
