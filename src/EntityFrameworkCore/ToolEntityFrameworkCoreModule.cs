/*
 * Registers ToolDbContext with ABP dependency injection and binds each tool entity to its custom
 * repository, after the domain, EF Core and site persistence modules it depends on have been set
 * up.
 */
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Tool.Tool;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Volo.Abp.Uow;
using QuaviNia.XTime.Site.EntityFrameworkCore;

namespace QuaviNia.XTime.Tool.EntityFrameworkCore;

[DependsOn(
    typeof(ToolDomainModule),
    typeof(AbpEntityFrameworkCoreModule),
    typeof(SiteEntityFrameworkCoreModule))]
public class ToolEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<ToolDbContext>(options =>
        {
            // With these registrations, repository interfaces for these entities resolve to the
            // custom classes rather than ABP's generic ones.
            options.AddRepository<Tools, ToolsRepository>();
            options.AddRepository<ToolInfos, ToolInfosRepository>();
            options.AddRepository<RecordDatas, RecordDatasRepository>();
            options.AddRepository<RecordDayStatistics, RecordDayStatisticsRepository>();
        });
    }
}
