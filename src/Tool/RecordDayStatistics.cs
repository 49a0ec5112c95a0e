/*
 * Entity keyed by Guid alone, plus its repository interface offering lookup by id.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Tool.Tool;

public class RecordDayStatistics : Entity<Guid>
{
}

public interface IRecordDayStatisticsRepository : IRepository<RecordDayStatistics, Guid>
{
}
