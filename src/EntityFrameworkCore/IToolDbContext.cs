/*
 * Declares the tool context's DbSets as an interface so repositories depend on it rather than on
 * ToolDbContext, sharing the same connection string name.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.Tool.Tool;

namespace QuaviNia.XTime.Tool.EntityFrameworkCore;

[ConnectionStringName(ToolDbProperties.ConnectionStringName)]
public interface IToolDbContext : IEfCoreDbContext
{
    public DbSet<Tools> Tools { get; set; }

    public DbSet<ToolInfos> ToolInfos { get; set; }

    public DbSet<RecordDatas> RecordDatas { get; set; }

    public DbSet<RecordDayStatistics> RecordDayStatistics { get; set; }
}
