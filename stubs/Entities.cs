// Stand-in for the unserved package Volo.Abp.Ddd.Domain: entity base classes.
namespace Volo.Abp.Domain.Entities;

public abstract class Entity
{
}

public abstract class Entity<TKey> : Entity
{
    public virtual TKey Id { get; set; }
}
