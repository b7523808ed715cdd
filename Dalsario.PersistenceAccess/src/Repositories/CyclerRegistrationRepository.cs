using System.Collections.Generic;
using System.Linq;
using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate.Criterion;
using Ralsatra.ApplicationFramework.Foundation.Data;
using NHibernate;
using Dalsario.ObjectModel.Cycler;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the CyclerRegistrations
    /// </summary>
    public class CyclerRegistrationRepository : RepositoryBase<CyclerRegistration, int>, ICyclerRegistrationRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public CyclerRegistrationRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        /// <summary>
        /// Loads a CyclerRegistration according to the serialnumber
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public CyclerRegistration GetBySerialNumber(string serialNumber)
        {

            // If several registrations share a serial number, all of them are loaded and the first
            // is returned, with no ordering imposed. No match returns null. A null serial number
            // goes through the criteria equality unchanged.
            return Session.CreateCriteria<CyclerRegistration>()
                .Add(Restrictions.Eq("SerialNumber", serialNumber))
                .List<CyclerRegistration>()
                .FirstOrDefault();
        }

    }
}
