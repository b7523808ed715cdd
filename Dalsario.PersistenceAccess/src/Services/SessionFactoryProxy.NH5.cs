using System;
using System.Threading;
using System.Threading.Tasks;
using NHibernate;

namespace Dalsario.PersistenceAccess.Services
{
    /// <summary>
    /// The members that NHibernate 5's <see cref="ISessionFactory"/> has beyond those of the
    /// version the proxy was first written for; like the others they are handed on to the
    /// production factory.
    /// </summary>
    public partial class SessionFactoryProxy
    {
        public ISessionBuilder WithOptions()
        {
            return _productionFactory.WithOptions();
        }

        public IStatelessSessionBuilder WithStatelessOptions()
        {
            return _productionFactory.WithStatelessOptions();
        }

        public Task CloseAsync(CancellationToken cancellationToken)
        {
            return _productionFactory.CloseAsync(cancellationToken);
        }

        public Task EvictAsync(Type persistentClass, CancellationToken cancellationToken)
        {
            return _productionFactory.EvictAsync(persistentClass, cancellationToken);
        }

        public Task EvictAsync(Type persistentClass, object id, CancellationToken cancellationToken)
        {
            return _productionFactory.EvictAsync(persistentClass, id, cancellationToken);
        }

        public Task EvictEntityAsync(string entityName, CancellationToken cancellationToken)
        {
            return _productionFactory.EvictEntityAsync(entityName, cancellationToken);
        }

        public Task EvictEntityAsync(string entityName, object id, CancellationToken cancellationToken)
        {
            return _productionFactory.EvictEntityAsync(entityName, id, cancellationToken);
        }

        public Task EvictCollectionAsync(string roleName, CancellationToken cancellationToken)
        {
            return _productionFactory.EvictCollectionAsync(roleName, cancellationToken);
        }

        public Task EvictCollectionAsync(string roleName, object id, CancellationToken cancellationToken)
        {
            return _productionFactory.EvictCollectionAsync(roleName, id, cancellationToken);
        }

        public Task EvictQueriesAsync(CancellationToken cancellationToken)
        {
            return _productionFactory.EvictQueriesAsync(cancellationToken);
        }

        public Task EvictQueriesAsync(string cacheRegion, CancellationToken cancellationToken)
        {
            return _productionFactory.EvictQueriesAsync(cacheRegion, cancellationToken);
        }
    }
}
