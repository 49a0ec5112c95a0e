/*
 * Entity with only a Guid key, plus its repository interface with GetAsync.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Tool.Tool;

public class RecordDatas : Entity<Guid>
{
}

public interface IRecordDatasRepository : IRepository<RecordDatas, Guid>
{
}
