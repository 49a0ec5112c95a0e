/*
 * Supplies the EF Core repository for RecordDatas, keyed by Guid and working through the
 * IToolDbContext abstraction, plus the IncludeDetails extension that its WithDetailsAsync applies
 * to the base query.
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
/// 记录表 仓储接口实现
/// </summary>
public class RecordDatasRepository : EfCoreRepository<IToolDbContext, RecordDatas, Guid>, IRecordDatasRepository
{
    
    public RecordDatasRepository(IDbContextProvider<IToolDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<RecordDatas>> WithDetailsAsync()
    {
        return (await GetQueryableAsync().ConfigureAwait(false)).IncludeDetails();
    }
}
public static class RecordDatasEfCoreQueryableExtensions
{
    /// <summary>
    /// Either value of include returns the input queryable unchanged, so WithDetailsAsync yields
    /// the same query as GetQueryableAsync.
    /// </summary>
    public static IQueryable<RecordDatas> IncludeDetails(this IQueryable<RecordDatas> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
