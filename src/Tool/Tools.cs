/*
 * Entity keyed by Guid alone, plus its repository interface with GetAsync.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Tool.Tool;

public class Tools : Entity<Guid>
{
}

public interface IToolsRepository : IRepository<Tools, Guid>
{
}
