// Stand-in for the unserved package Volo.Abp.FeatureManagement.EntityFrameworkCore: maps the feature value table.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.FeatureManagement.EntityFrameworkCore;

public class FeatureValue : Entity<Guid>
{
}

public static class FeatureManagementDbContextModelCreatingExtensions
{
    public static void ConfigureFeatureManagement(this ModelBuilder builder)
    {
        builder.Entity<FeatureValue>(b => b.ToTable("AbpFeatureValues"));
    }
}
