using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate;
using Dalsario.ObjectModel.ApplicationSettings;
using NHibernate.Criterion;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
using System.Linq;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the HomeScreenSettings
    /// </summary>
    public class HomeScreenSettingsRepository : RepositoryBase<HomeScreenSettings, int>, IHomeScreenSettingsRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public HomeScreenSettingsRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        /// <summary>
        /// Returns the HomeScreenSettings for the login username
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public HomeScreenSettings GetByUserName(string userName)
        {
            // The filter runs in memory after loading all rows. The comparison is ordinal and
            // case-sensitive, so a differently cased user name does not match. It returns null
            // when nothing matches.
            return GetAll().Where(homeScreenSettings => homeScreenSettings.UserName == userName).FirstOrDefault();
        }
    }
}
