using System.Linq;
using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate;
using NHibernate.Criterion;
using Dalsario.ObjectModel.ApplicationSettings;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the UserSettings
    /// </summary>
    public class UserSettingsRepository : RepositoryBase<UserSettings, int>, IUserSettingsRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public UserSettingsRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        /// <summary>
        /// Returns the settings of a user, or null if the user has none yet.
        /// </summary>
        /// <param name="userName">The login name of the user.</param>
        /// <returns>The settings or null.</returns>
        public UserSettings GetByUserName(string userName)
        {
            return this.Session.CreateCriteria<UserSettings>()
                .Add(Restrictions.Eq("UserName", userName))
                .List<UserSettings>()
                .FirstOrDefault();
        }
    }
}
