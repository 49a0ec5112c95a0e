/*
 * Supplies the Guid-keyed EF Core repository for RecordDayStatistics over IToolDbContext;
 * WithDetailsAsync gets the base queryable from the current context and passes it through the
 * IncludeDetails extension declared alongside.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.Tool.EntityFrameworkCore;

namespace QuaviNia.XTime.Tool.Tool;

/// <summary>
///  仓储接口实现
/// </summary>
public class RecordDayStatisticsRepository : EfCoreRepository<IToolDbContext, RecordDayStatistics, Guid>, IRecordDayStatisticsRepository
{
    
    public RecordDayStatisticsRepository(IDbContextProvider<IToolDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<RecordDayStatistics>> WithDetailsAsync()
    {
        return (await GetQueryableAsync().ConfigureAwait(false)).IncludeDetails();
    }
}
public static class RecordDayStatisticsEfCoreQueryableExtensions
{
    /// <summary>
    /// Returns the input queryable untouched for both values of include, so a details query reads
    /// the same columns and rows as a plain one.
    /// </summary>
    public static IQueryable<RecordDayStatistics> IncludeDetails(this IQueryable<RecordDayStatistics> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
