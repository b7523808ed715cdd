namespace Dalsario.Infrastructure.Interfaces
{
    using NHConfiguration = NHibernate.Cfg.Configuration;

    /// <summary>
    /// Initializes the persistence layer: configures NHibernate and registers the session factory.
    /// </summary>
    public interface IPersistenceInitializationService
    {
        /// <summary>
        /// Initializes the persistence layer.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Checks whether a data source name names the production database.
        /// </summary>
        /// <param name="dataSourceName">The name of the data source.</param>
        /// <returns><c>true</c> if it names the production database.</returns>
        bool IsProductionDatabaseName(string dataSourceName);

        /// <summary>
        /// Configures NHibernate for the production database.
        /// </summary>
        /// <returns>The configuration.</returns>
        NHConfiguration ConfigureNHPersistence();

        /// <summary>
        /// Configures NHibernate for a data source.
        /// </summary>
        /// <param name="dataSourceName">The name of the data source.</param>
        /// <returns>The configuration.</returns>
        NHConfiguration ConfigureNHPersistence(string dataSourceName);
    }
}
