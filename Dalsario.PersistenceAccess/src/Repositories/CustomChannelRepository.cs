using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate.Criterion;
using Ralsatra.ApplicationFramework.Foundation.Data;
using NHibernate;
using Dalsario.ObjectModel.Cycler;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the CustomChannels
    /// </summary>
    public class CustomChannelRepository : RepositoryBase<CustomChannel, int>, ICustomChannelRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public CustomChannelRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

    }
}
