/*
 * Declares the Modules entity and a ModelBuilder extension that maps it to the "Modules" table
 * with ABP conventions; Check.NotNull throws on a null builder.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace QuaviNia.XTime.Module.EntityFrameworkCore;

public class Modules : Entity<Guid>
{
}

public static class ModuleDbContextModelCreatingExtensions
{
    public static void ConfigureModule(this ModelBuilder builder)
    {
        Check.NotNull(builder, nameof(builder));

        builder.Entity<Modules>(b =>
        {
            b.ToTable("Modules");
            b.ConfigureByConvention();
        });
    }
}
