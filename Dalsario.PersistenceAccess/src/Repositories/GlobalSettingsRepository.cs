using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate;
using Dalsario.ObjectModel.ApplicationSettings;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using System.Linq;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the GlobalSettings
    /// </summary>
    public class GlobalSettingsRepository : RepositoryBase<GlobalSettings, int>, IGlobalSettingsRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public GlobalSettingsRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        /// <summary>
        /// Returns the only global settings object that is available in the system
        /// </summary>
        /// <returns></returns>
        public GlobalSettings GetGlobalSettings()
        {
            // Loads every row and returns the first, or null when the table is empty. Nothing here
            // enforces that only one row exists.
            return GetAll().FirstOrDefault();
        }
    }
}
