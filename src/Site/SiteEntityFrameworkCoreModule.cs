/*
 * Declares the Sites entity, an ABP module that registers nothing, and a ModelBuilder extension
 * mapping Sites to the "Sites" table; Check.NotNull rejects a null builder.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore.Modeling;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Site.EntityFrameworkCore;

public class Sites : Entity<Guid>
{
}

public class SiteEntityFrameworkCoreModule : AbpModule
{
}

public static class SiteDbContextModelCreatingExtensions
{
    public static void ConfigureSite(this ModelBuilder builder)
    {
        Check.NotNull(builder, nameof(builder));

        builder.Entity<Sites>(b =>
        {
            b.ToTable("Sites");
            b.ConfigureByConvention();
        });
    }
}
