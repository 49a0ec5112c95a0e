/*
 * An ABP module with no services or dependencies of its own.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Tool;

public class ToolDomainModule : AbpModule
{
}
