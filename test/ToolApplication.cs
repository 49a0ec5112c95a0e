// Starts the example's host module on a SQLite file of its own for one test class.
using Microsoft.Data.Sqlite;
using QuaviNia.XTime.Tool.Example;
using Volo.Abp;

namespace QuaviNia.XTime.Tool.Tests;

public sealed class ToolApplication : IDisposable
{
    private readonly string _databaseFile = Path.GetTempFileName();

    public IAbpApplicationWithInternalServiceProvider Application { get; }

    public ToolApplication()
    {
        Environment.SetEnvironmentVariable("ConnectionStrings__Tool", $"Data Source={_databaseFile}");
        Application = AbpApplicationFactory.Create<ToolExampleModule>();
        Application.Initialize();
    }

    public void Dispose()
    {
        Application.Shutdown();
        Application.Dispose();
        SqliteConnection.ClearAllPools();
        File.Delete(_databaseFile);
    }
}
