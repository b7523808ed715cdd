using System.Linq;
using Ralsatra.ApplicationFramework.NH.Persistence;
using NHibernate;
using Dalsario.ObjectModel.ApplicationSettings;
using Dalsario.Infrastructure.Interfaces.ApplicationSettings;

namespace Dalsario.PersistenceAccess.Repositories
{
    /// <summary>
    /// Repository for accessing the SystemSettings
    /// </summary>
    public class SystemSettingsRepository : RepositoryBase<SystemSettings, int>, ISystemSettingsRepository
    {
        /// <summary>
        /// Constructor to initialize basic data for the repository.
        /// </summary>
        /// <param name="sessionFactory"></param>
        public SystemSettingsRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        /// <summary>
        /// Returns the system settings with all their associated settings loaded in the same query,
        /// or null when none are stored.
        /// </summary>
        /// <returns>The system settings or null.</returns>
        public SystemSettings GetSystemSettingsPrefetched()
        {
            return this.Session.CreateCriteria<SystemSettings>()
                .Fetch(SelectMode.Fetch, "ReportSystemSettings")
                .List<SystemSettings>()
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the system settings with their report settings loaded in the same query, or null
        /// when none are stored.
        /// </summary>
        /// <returns>The system settings or null.</returns>
        public SystemSettings GetSystemSettingsByReportSettingsPrefetched()
        {
            return this.Session.CreateCriteria<SystemSettings>()
                .Fetch(SelectMode.Fetch, "ReportSystemSettings")
                .List<SystemSettings>()
                .FirstOrDefault();
        }
    }
}
