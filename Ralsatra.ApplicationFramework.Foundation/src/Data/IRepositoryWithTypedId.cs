// $Id$

using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Ralsatra.ApplicationFramework.Foundation.Data
{
    /// <summary>
    /// Generic repository interface that allows to create a typed repository with a typed identifier
    /// </summary>
    /// <typeparam name="TEntity">the type of the entity the repository is handling</typeparam>
    /// <typeparam name="TId">the type of the identifier for a specified entity</typeparam>
    public interface IRepositoryWithTypedId<TEntity, TId> : IRepository
    {
        /// <summary>
        /// Gets an entity from the repository.
        /// </summary>
        /// <param name="id">The id of the entity.</param>
        /// <returns>The entity or null if not found.</returns>
        TEntity GetById(TId id);

        /// <summary>
        /// Gets all entities from the repository.
        /// You should prefer GetAllAsLinq to create other queries on top of it.
        /// </summary>
        /// <returns>The entities or an empty enumeration if nothing found.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024", Justification = "AB: In this case a property would not state the same semantics. The underlying implementation causes a DB hit, which would not been expected by a standard property call.")]
        IQueryable<TEntity> GetAll();

        /// <summary>
        /// Gets all entities from the repository.
        /// You should prefer this method if you want to create other queries on top of it.
        /// </summary>
        /// <returns>The entities.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024", Justification = "AB: In this case a property would not state the same semantics. The underlying implementation causes a DB hit, which would not been expected by a standard property call.")]
        IQueryable<TEntity> GetAllAsLinq();
                
        /// <summary>
        /// Saves or updates an entity to/in the repository.
        /// </summary>
        /// <param name="entity">The entity to save or update.</param>
        void SaveOrUpdate(TEntity entity);

        /// <summary>
        /// Updates an entity to/in the repository.
        /// </summary>
        /// <param name="entity">The entity to save or update.</param>
        void Update(TEntity entity);

        /// <summary>
        /// Deletes an entity from the repository.
        /// </summary>
        /// <param name="entity">The entity to delete.</param>
        void Delete(TEntity entity);
    }
}
