using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate.Criterion;
using Ralsatra.ApplicationFramework.Foundation.Data;
using NHibernate;
using Dalsario.ObjectModel.Cycler;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the CarrierInformations
    /// </summary>
    public class CarrierInformationRepository : RepositoryBase<CarrierInformation, int>, ICarrierInformationRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public CarrierInformationRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

    }
}
