/*
 * ToolInfos holds only ToolId, which is its primary key; its repository therefore lacks GetAsync.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Tool.Tool;

public class ToolInfos : Entity
{
    public Guid ToolId { get; set; }
}

public interface IToolInfosRepository : IRepository<ToolInfos>
{
}
