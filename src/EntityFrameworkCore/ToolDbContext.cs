/*
 * Defines the EF Core context that maps the four tool entities and, in the same model, the module,
 * site, identity and feature-management tables, so one set of migrations covers them all.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using QuaviNia.XTime.Module.EntityFrameworkCore;
using QuaviNia.XTime.Tool.Tool;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Volo.Abp.FeatureManagement.EntityFrameworkCore;
using Volo.Abp.Identity;
using Volo.Abp.Identity.EntityFrameworkCore;
using QuaviNia.XTime.Site.EntityFrameworkCore;

namespace QuaviNia.XTime.Tool.EntityFrameworkCore;

[ConnectionStringName(ToolDbProperties.ConnectionStringName)]
public class ToolDbContext : AbpDbContext<ToolDbContext>, IToolDbContext
{
    public DbSet<Tools> Tools { get; set; }

    public DbSet<ToolInfos> ToolInfos { get; set; }

    public DbSet<RecordDatas> RecordDatas { get; set; }

    public DbSet<RecordDayStatistics> RecordDayStatistics { get; set; }

    public ToolDbContext(DbContextOptions<ToolDbContext> options)
        : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // The base call runs first so ABP's own conventions are in place before the module
        // configurations add their tables.
        base.OnModelCreating(builder);
        
        /* Include modules to your migration db context */
        
        builder.ConfigureTool();
        // These shared modules are configured here so their tables land in this context's
        // migrations.
        builder.ConfigureModule();
        builder.ConfigureSite();
        builder.ConfigureIdentity();
        builder.ConfigureFeatureManagement();
    }
}
