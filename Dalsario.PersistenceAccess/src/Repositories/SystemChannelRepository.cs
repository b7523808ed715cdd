using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate.Criterion;
using Ralsatra.ApplicationFramework.Foundation.Data;
using NHibernate;
using Dalsario.ObjectModel.Cycler;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the SystemChannels
    /// </summary>
    public class SystemChannelRepository : RepositoryBase<SystemChannel, int>, ISystemChannelRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public SystemChannelRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

    }
}
