/*
 * Connection string name, table-name prefix, and a null schema, meaning the provider default.
 */
namespace QuaviNia.XTime.Tool;

public static class ToolDbProperties
{
    public const string ConnectionStringName = "Tool";

    public const string DbTablePrefix = "Tool";

    public const string DbSchema = null;
}
