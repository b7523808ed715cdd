namespace Dalsario.Infrastructure.Interfaces
{
    using NHibernate;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.NH.Persistence;

    /// <summary>
    /// The session factory of the persistence layer as it is registered in the container: it
    /// hands out the sessions of the production database or of a database named per call.
    /// </summary>
    public interface ISessionFactoryProxy
    {
        /// <summary>
        /// Gets the factory of the sessions of the production database that are opened per call.
        /// </summary>
        ISessionFactory CallBasedProductionFactory { get; }

        /// <summary>
        /// Sets up the units of work the proxy hands out, ended with the sessions an observer reports.
        /// </summary>
        /// <param name="sessionLifetimeObserver">The observer of the sessions.</param>
        void InitializeUnitOfWorkFactory(ISessionLifetimeObserver sessionLifetimeObserver);

        /// <summary>
        /// Gets the unit of work of a data source that belongs to a session.
        /// </summary>
        /// <param name="dataSourceName">The name of the data source.</param>
        /// <param name="ambientSession">The session.</param>
        /// <returns>The unit of work.</returns>
        IUnitOfWork GetAttachedUnitOfWork(string dataSourceName, ISession ambientSession);

        /// <summary>
        /// Gets the session factory of a data source.
        /// </summary>
        /// <param name="dataSourceName">The name of the data source.</param>
        /// <returns>The session factory.</returns>
        ISessionFactory GetFactory(string dataSourceName);

        /// <summary>
        /// Gets the session factory of a data source for a session.
        /// </summary>
        /// <param name="dataSourceName">The name of the data source.</param>
        /// <param name="ambientSession">The session.</param>
        /// <returns>The session factory.</returns>
        ISessionFactory GetFactory(string dataSourceName, ISession ambientSession);
    }
}
