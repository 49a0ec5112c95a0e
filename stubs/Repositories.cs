// Stand-in for the unserved package Volo.Abp.Ddd.Domain: repository interfaces.
namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity>
    where TEntity : class
{
    Task<IQueryable<TEntity>> GetQueryableAsync();

    Task<IQueryable<TEntity>> WithDetailsAsync();

    /// <summary>
    /// Takes no autoSave or cancellation arguments, unlike ABP's InsertAsync.
    /// </summary>
    Task<TEntity> InsertAsync(TEntity entity);
}

public interface IRepository<TEntity, TKey> : IRepository<TEntity>
    where TEntity : class
{
    Task<TEntity> GetAsync(TKey id);
}
