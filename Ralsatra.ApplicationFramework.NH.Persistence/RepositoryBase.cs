using System.Linq;
using NHibernate;
using Ralsatra.ApplicationFramework.Foundation.Data;

namespace Ralsatra.ApplicationFramework.NH.Persistence
{
    /// <summary>
    /// Base of the NHibernate repositories. A repository works in the session of the unit of work
    /// that is open on the calling thread (see <see cref="UnitOfWorkFactory"/>).
    /// </summary>
    /// <typeparam name="T">The entity type.</typeparam>
    /// <typeparam name="TId">The type of the entity's identifier.</typeparam>
    public abstract class RepositoryBase<T, TId> : IRepositoryWithTypedId<T, TId>
    {
        private readonly ISessionFactory sessionFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="RepositoryBase{T, TId}"/> class.
        /// </summary>
        /// <param name="sessionFactory">The factory whose current session the repository uses.</param>
        protected RepositoryBase(ISessionFactory sessionFactory)
        {
            this.sessionFactory = sessionFactory;
        }

        /// <summary>
        /// Gets the session factory.
        /// </summary>
        protected ISessionFactory SessionFactory
        {
            get { return this.sessionFactory; }
        }

        /// <summary>
        /// Gets the session bound to the calling thread by the open unit of work.
        /// </summary>
        protected ISession Session
        {
            get { return this.sessionFactory.GetCurrentSession(); }
        }

        /// <summary>
        /// Gets an entity by its id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>The entity, or null if there is none with that id.</returns>
        public virtual T GetById(TId id)
        {
            return this.Session.Get<T>(id);
        }

        /// <summary>
        /// Gets all entities, as a query that runs when it is enumerated.
        /// </summary>
        /// <returns>The query.</returns>
        public virtual IQueryable<T> GetAll()
        {
            return this.Session.Query<T>();
        }

        /// <summary>
        /// Gets all entities, as a query to build further queries on.
        /// </summary>
        /// <returns>The query.</returns>
        public virtual IQueryable<T> GetAllAsLinq()
        {
            return this.Session.Query<T>();
        }

        /// <summary>
        /// Saves a new entity or updates a stored one.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public virtual void SaveOrUpdate(T entity)
        {
            this.Session.SaveOrUpdate(entity);
        }

        /// <summary>
        /// Updates a stored entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public virtual void Update(T entity)
        {
            this.Session.Update(entity);
        }

        /// <summary>
        /// Deletes an entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public virtual void Delete(T entity)
        {
            this.Session.Delete(entity);
        }
    }
}
