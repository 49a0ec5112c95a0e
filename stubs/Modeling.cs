// Stand-in for the unserved package Volo.Abp.EntityFrameworkCore: ABP's model conventions.
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Volo.Abp.EntityFrameworkCore.Modeling;

public static class AbpEntityTypeBuilderExtensions
{
    public static void ConfigureByConvention(this EntityTypeBuilder b)
    {
        // The stand-in entity bases carry only Id, which EF Core's own conventions already map as the key.
    }
}
