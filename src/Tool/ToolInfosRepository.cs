/*
 * Supplies the EF Core repository for ToolInfos over IToolDbContext, with WithDetailsAsync routing
 * the base query through the IncludeDetails extension below.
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
public class ToolInfosRepository : EfCoreRepository<IToolDbContext, ToolInfos>, IToolInfosRepository
{
    
    /// <summary>
    /// The base class takes no key type because ToolInfos is keyed on ToolId in the model
    /// configuration, so lookups go through predicates instead of an Id-based GetAsync.
    /// </summary>
    public ToolInfosRepository(IDbContextProvider<IToolDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<ToolInfos>> WithDetailsAsync()
    {
        return (await GetQueryableAsync().ConfigureAwait(false)).IncludeDetails();
    }
}
public static class ToolInfosEfCoreQueryableExtensions
{
    public static IQueryable<ToolInfos> IncludeDetails(this IQueryable<ToolInfos> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
