// Stand-in for the unserved package Volo.Abp.Identity.EntityFrameworkCore: maps the user table.
using Microsoft.EntityFrameworkCore;

namespace Volo.Abp.Identity.EntityFrameworkCore;

public static class IdentityDbContextModelBuilderExtensions
{
    public static void ConfigureIdentity(this ModelBuilder builder)
    {
        builder.Entity<IdentityUser>(b => b.ToTable("AbpUsers"));
    }
}
