// Stand-in for the unserved package Volo.Abp.EntityFrameworkCore: repositories over the context's DbSet.
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

public abstract class EfCoreRepository<TDbContext, TEntity> : IRepository<TEntity>
    where TDbContext : IEfCoreDbContext
    where TEntity : class
{
    private readonly IDbContextProvider<TDbContext> _dbContextProvider;

    protected EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
    {
        _dbContextProvider = dbContextProvider;
    }

    protected Task<TDbContext> GetDbContextAsync()
    {
        return _dbContextProvider.GetDbContextAsync();
    }

    public async Task<IQueryable<TEntity>> GetQueryableAsync()
    {
        return (await GetDbContextAsync().ConfigureAwait(false)).Set<TEntity>();
    }

    public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
    {
        return GetQueryableAsync();
    }

    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        var dbContext = await GetDbContextAsync().ConfigureAwait(false);
        dbContext.Set<TEntity>().Add(entity);
        // This stub saves at once, unlike ABP, whose InsertAsync saves only with autoSave or when
        // the unit of work completes.
        await dbContext.SaveChangesAsync().ConfigureAwait(false);
        return entity;
    }
}

public abstract class EfCoreRepository<TDbContext, TEntity, TKey> : EfCoreRepository<TDbContext, TEntity>, IRepository<TEntity, TKey>
    where TDbContext : IEfCoreDbContext
    where TEntity : class
{
    protected EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public async Task<TEntity> GetAsync(TKey id)
    {
        var dbContext = await GetDbContextAsync().ConfigureAwait(false);
        // ABP throws EntityNotFoundException here instead.
        return await dbContext.Set<TEntity>().FindAsync(id).ConfigureAwait(false)
            ?? throw new InvalidOperationException($"{typeof(TEntity).Name} {id} was not found.");
    }
}
