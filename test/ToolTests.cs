/*
 * xUnit tests that share one ToolApplication fixture, so every test in the class uses one started
 * host and one SQLite file, and rows inserted by one test remain visible to the others. Each
 * insert goes through InsertAsync in its own service scope and is saved there. Reads then open a
 * fresh scope, so they query the database instead of returning entities a context already tracks.
 * The tests cover the dependency-injection registrations, the created tables and model metadata,
 * and an insert-then-read round trip for each repository.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Tool.EntityFrameworkCore;
using QuaviNia.XTime.Tool.Tool;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Xunit;

namespace QuaviNia.XTime.Tool.Tests;

public class ToolTests : IClassFixture<ToolApplication>
{
    private readonly IServiceProvider _services;

    public ToolTests(ToolApplication application)
    {
        // The root provider; each test creates its own scopes from it, so scoped contexts are
        // never shared between tests.
        _services = application.Application.ServiceProvider;
    }

    [Fact]
    public void Start_ResolvesTheContextAndEachCustomRepository()
    {
        using var scope = _services.CreateScope();
        var services = scope.ServiceProvider;
        // Within one scope, the interface resolves to the same scoped context instance, because
        // AddAbpDbContext maps each IEfCoreDbContext-derived interface of the context onto it.
        Assert.Same(services.GetRequiredService<ToolDbContext>(), services.GetRequiredService<IToolDbContext>());
        // IsType requires the exact custom repository class, so a generic fallback registration
        // would fail here.
        Assert.IsType<ToolsRepository>(services.GetRequiredService<IToolsRepository>());
        Assert.IsType<ToolInfosRepository>(services.GetRequiredService<IToolInfosRepository>());
        Assert.IsType<RecordDatasRepository>(services.GetRequiredService<IRecordDatasRepository>());
        Assert.IsType<RecordDayStatisticsRepository>(services.GetRequiredService<IRecordDayStatisticsRepository>());
    }

    [Fact]
    public async Task Schema_HoldsEveryModulesTablesInOneDatabase()
    {
        using var scope = _services.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<ToolDbContext>();
        // For a scalar result type, EF Core reads the column named Value, which is why the table
        // name is aliased.
        var tables = await dbContext.Database.SqlQueryRaw<string>("SELECT name AS Value FROM sqlite_master WHERE type = 'table'").ToListAsync();
        // Subset tolerates extra tables. The Tool tables carry the DbTablePrefix, for example
        // "Tool" plus "Tools" gives ToolTools, while the other modules' tables keep their plain
        // names, which shows they all share this one database.
        Assert.Subset(tables.ToHashSet(), new HashSet<string> { "ToolTools", "ToolToolInfos", "ToolRecordDatas", "ToolRecordDayStatistics", "Modules", "Sites", "AbpUsers", "AbpFeatureValues" });
        // The design-time model is used because the runtime model drops design-time annotations
        // such as table comments, which the second check needs.
        var model = dbContext.GetService<IDesignTimeModel>().Model;
        // Assert.Single requires a key of exactly one property, and that property must be ToolId,
        // not an Id.
        Assert.Equal("ToolId", Assert.Single(model.FindEntityType(typeof(ToolInfos))!.FindPrimaryKey()!.Properties).Name);
        Assert.Equal("记录以天为单位统计数据", model.FindEntityType(typeof(RecordDayStatistics))!.GetComment());
    }

    [Fact]
    public Task Tools_AreReadBackById() => StoredAndReadBackAsync<IToolsRepository, Tools>();

    [Fact]
    public async Task ToolInfos_AreFoundByToolIdAndKeyedByItAlone()
    {
        // A fresh ToolId keeps this test clear of ToolInfos rows that other tests left in the
        // shared database.
        var toolId = Guid.NewGuid();
        await InsertAsync(new ToolInfos { ToolId = toolId });
        using (var scope = _services.CreateScope())
        {
            var infos = await scope.ServiceProvider.GetRequiredService<IToolInfosRepository>().GetQueryableAsync();
            Assert.Equal(toolId, (await infos.SingleAsync(i => i.ToolId == toolId)).ToolId);
        }

        // An insert with a different ToolId succeeds, so the failure below comes from repeating
        // the key, not from inserting a second row.
        await InsertAsync(new ToolInfos { ToolId = Guid.NewGuid() });
        // The duplicate key is rejected when the helper's SaveChanges runs, and EF Core wraps that
        // failure in DbUpdateException.
        await Assert.ThrowsAsync<DbUpdateException>(() => InsertAsync(new ToolInfos { ToolId = toolId }));
    }

    [Fact]
    public Task RecordDatas_AreReadBackById() => StoredAndReadBackAsync<IRecordDatasRepository, RecordDatas>();

    [Fact]
    public Task RecordDayStatistics_AreReadBackById() => StoredAndReadBackAsync<IRecordDayStatisticsRepository, RecordDayStatistics>();

    [Fact]
    public async Task WithDetails_GivesTheSameRowsAsTheQueryable()
    {
        // One row per table is inserted first, so the NotEmpty check holds even when this test
        // runs before all the others.
        await InsertAsync(new Tools());
        await InsertAsync(new ToolInfos { ToolId = Guid.NewGuid() });
        await InsertAsync(new RecordDatas());
        await InsertAsync(new RecordDayStatistics());
        using var scope = _services.CreateScope();
        var services = scope.ServiceProvider;
        await AssertSameRowsAsync(services.GetRequiredService<IToolsRepository>());
        await AssertSameRowsAsync(services.GetRequiredService<IToolInfosRepository>());
        await AssertSameRowsAsync(services.GetRequiredService<IRecordDatasRepository>());
        await AssertSameRowsAsync(services.GetRequiredService<IRecordDayStatisticsRepository>());
    }

    private static async Task AssertSameRowsAsync<TEntity>(IRepository<TEntity> repository)
        where TEntity : class
    {
        var rows = await (await repository.GetQueryableAsync()).ToListAsync();
        Assert.NotEmpty(rows);
        // Both queries run on this scope's context, which tracks the rows loaded by the first, so
        // the second returns the same instances and the element-wise comparison matches.
        Assert.Equal(rows, await (await repository.WithDetailsAsync()).ToListAsync());
    }

    private async Task<TEntity> InsertAsync<TEntity>(TEntity entity)
        where TEntity : class
    {
        using var scope = _services.CreateScope();
        // Resolving through the key-less IRepository lets one helper also serve ToolInfos, which
        // has no Guid Id; the scope and its context are disposed once the insert has been saved.
        return await scope.ServiceProvider.GetRequiredService<IRepository<TEntity>>().InsertAsync(entity);
    }

    private async Task StoredAndReadBackAsync<TRepository, TEntity>()
        where TRepository : IRepository<TEntity, Guid>
        where TEntity : Entity<Guid>, new()
    {
        // The returned entity carries the Guid that EF Core generated when it was added.
        var entity = await InsertAsync(new TEntity());
        using var scope = _services.CreateScope();
        // A separate scope means GetAsync's FindAsync finds nothing tracked and reads the row from
        // the database.
        Assert.Equal(entity.Id, (await scope.ServiceProvider.GetRequiredService<TRepository>().GetAsync(entity.Id)).Id);
    }
}
