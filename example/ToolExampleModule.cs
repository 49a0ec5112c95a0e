// The host's part: the SQLite connection from configuration, and the schema on start.
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Tool.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Tool.Example;

/// <summary>
/// Makes ToolEntityFrameworkCoreModule configure its context and repositories before this module's
/// ConfigureServices runs.
/// </summary>
[DependsOn(typeof(ToolEntityFrameworkCoreModule))]
public class ToolExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Reads the "Tool" entry under ConnectionStrings, which the tests set through the
        // ConnectionStrings__Tool environment variable; it gives null when the entry is absent.
        var connectionString = context.Services.GetConfiguration().GetConnectionString(ToolDbProperties.ConnectionStringName);
        context.Services.ConfigureDbContext<ToolDbContext>(options => options.UseSqlite(connectionString));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds every mapped table only when the database has none yet, so later
        // model changes never reach an existing file.
        scope.ServiceProvider.GetRequiredService<ToolDbContext>().Database.EnsureCreated();
    }
}
