using System.Linq;
using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate;
using Dalsario.ObjectModel.ApplicationSettings;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the UserManagementSettings
    /// </summary>
    public class UserManagementSettingsRepository : RepositoryBase<UserManagementSettings, int>, IUserManagementSettingsRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public UserManagementSettingsRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        /// <summary>
        /// Gets the only user management settings object of the system, or null when none is stored.
        /// </summary>
        public UserManagementSettings GetUserManagementSettings
        {
            get { return this.GetAll().FirstOrDefault(); }
        }
    }
}
