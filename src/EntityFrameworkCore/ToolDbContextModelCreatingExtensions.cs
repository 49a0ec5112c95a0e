/*
 * Maps the four tool entities to tables named with the module prefix and schema from
 * ToolDbProperties, applying ABP's standard conventions to each; ToolDbContext calls it during
 * model creation.
 */
using System.Linq.Expressions;
using QuaviNia.XTime.Tool.Tool;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Tool.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.Modeling;


namespace QuaviNia.XTime.Tool.EntityFrameworkCore;

public static class ToolDbContextModelCreatingExtensions
{
    public static void ConfigureTool(this ModelBuilder builder)
    {
        // Throws for a null builder instead of failing inside the first Entity call.
        Check.NotNull(builder, nameof(builder));

        builder.Entity<Tools>(b =>
        {
            b.ToTable(ToolDbProperties.DbTablePrefix + "Tools", ToolDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<ToolInfos>(b =>
        {
            b.ToTable(ToolDbProperties.DbTablePrefix + "ToolInfos", ToolDbProperties.DbSchema);
            b.ConfigureByConvention();
            // ToolInfos is keyed by ToolId alone, so each ToolId can have at most one row.
            b.HasKey(e => new {e.ToolId});
        });

        builder.Entity<RecordDatas>(b =>
        {
            b.ToTable(ToolDbProperties.DbTablePrefix + "RecordDatas", ToolDbProperties.DbSchema);
            b.ConfigureByConvention();
        });

        builder.Entity<RecordDayStatistics>(b =>
        {
            // Migrations write this table comment into the database schema.
            b.ToTable(ToolDbProperties.DbTablePrefix + "RecordDayStatistics", ToolDbProperties.DbSchema,
                table => table.HasComment("记录以天为单位统计数据"));
            b.ConfigureByConvention();
        });
    }
}
