namespace Ralsatra.ApplicationFramework.Foundation.Data
{
    /// <summary>
    /// Marks a repository.
    /// </summary>
    public interface IRepository
    {
    }

    /// <summary>
    /// A repository of entities with integer ids.
    /// </summary>
    /// <typeparam name="TEntity">The entity type.</typeparam>
    public interface IRepository<TEntity> : IRepositoryWithTypedId<TEntity, int>
    {
    }
}
