/*
 * Supplies the Guid-keyed EF Core repository for Tools over IToolDbContext; WithDetailsAsync takes
 * the base queryable from the current context and applies the IncludeDetails extension declared
 * below.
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
/// 能力表 仓储接口实现
/// </summary>
public class ToolsRepository : EfCoreRepository<IToolDbContext, Tools, Guid>, IToolsRepository
{
    
    public ToolsRepository(IDbContextProvider<IToolDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<Tools>> WithDetailsAsync()
    {
        return (await GetQueryableAsync().ConfigureAwait(false)).IncludeDetails();
    }
}
public static class ToolsEfCoreQueryableExtensions
{
    /// <summary>
    /// Includes no related data: both branches hand back the input, so the include flag has no
    /// effect on the resulting query or on what is loaded.
    /// </summary>
    public static IQueryable<Tools> IncludeDetails(this IQueryable<Tools> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
