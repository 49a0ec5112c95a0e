// Stand-in for the unserved package Volo.Abp.Identity.Domain: the user entity, sign-in itself not rebuilt.
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Identity;

public class IdentityUser : Entity<Guid>
{
}
