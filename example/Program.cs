/*
 * Starts the ABP host from ToolExampleModule, then uses three separate service scopes. The first
 * stores one Tools, one ToolInfos, one RecordDatas and one RecordDayStatistics, the second reads
 * each back, and the third tries a second ToolInfos for the same tool. Each scope gets its own
 * context, so the reads query the database rather than the entities the first scope tracked.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Tool.Example;
using QuaviNia.XTime.Tool.Tool;
using Volo.Abp;

using var app = await AbpApplicationFactory.CreateAsync<ToolExampleModule>(options => options.Configuration.BasePath = AppContext.BaseDirectory);
await app.InitializeAsync();

var tool = new Tools();
var record = new RecordDatas();
var statistic = new RecordDayStatistics();
using (var scope = app.ServiceProvider.CreateScope())
{
    var services = scope.ServiceProvider;
    await services.GetRequiredService<IToolsRepository>().InsertAsync(tool);
    // ToolId is the primary key of ToolInfos, so each tool can have at most one such row.
    await services.GetRequiredService<IToolInfosRepository>().InsertAsync(new ToolInfos { ToolId = tool.Id });
    await services.GetRequiredService<IRecordDatasRepository>().InsertAsync(record);
    await services.GetRequiredService<IRecordDayStatisticsRepository>().InsertAsync(statistic);
    Console.WriteLine($"Stored tool {tool.Id} with its ToolInfos, record {record.Id}, day statistic {statistic.Id}");
}

using (var scope = app.ServiceProvider.CreateScope())
{
    var services = scope.ServiceProvider;
    var tools = services.GetRequiredService<IToolsRepository>();
    // The count covers every row in the Tools table, not only the tool stored above.
    Console.WriteLine($"Read tool {(await tools.GetAsync(tool.Id)).Id}, {await (await tools.WithDetailsAsync()).CountAsync()} tools in all");
    // SingleAsync throws when no row matches; because ToolId is the key, more than one match
    // cannot happen.
    var info = await (await services.GetRequiredService<IToolInfosRepository>().GetQueryableAsync()).SingleAsync(i => i.ToolId == tool.Id);
    Console.WriteLine($"Read ToolInfos of tool {info.ToolId}");
    Console.WriteLine($"Read record {(await services.GetRequiredService<IRecordDatasRepository>().GetAsync(record.Id)).Id}");
    Console.WriteLine($"Read day statistic {(await services.GetRequiredService<IRecordDayStatisticsRepository>().GetAsync(statistic.Id)).Id}");
}

using (var scope = app.ServiceProvider.CreateScope())
{
    try
    {
        // This insert repeats the ToolId stored earlier, so SaveChanges fails on the key and
        // raises DbUpdateException.
        await scope.ServiceProvider.GetRequiredService<IToolInfosRepository>().InsertAsync(new ToolInfos { ToolId = tool.Id });
    }
    catch (DbUpdateException e)
    {
        // The inner exception, when present, carries the SQLite provider's message.
        Console.WriteLine($"A second ToolInfos for tool {tool.Id} was refused: {e.InnerException?.Message}");
    }
}

await app.ShutdownAsync();
