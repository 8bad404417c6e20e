using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;
using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch.Tests;

/// <summary>
/// Starts StretchHttpApiHostModule as the program does, on a database file of its own.
/// </summary>
public abstract class HostTestBase : IAsyncLifetime
{
    private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    private IAbpApplicationWithInternalServiceProvider _application;

    public async Task InitializeAsync()
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ConnectionStrings:Default"] = $"Data Source={_databaseFile};Pooling=False",
            ["Abp:Telemetry:IsEnabled"] = "false"
        }).Build();
        _application = await AbpApplicationFactory.CreateAsync<StretchHttpApiHostModule>(
            options => options.Services.ReplaceConfiguration(configuration));
        await _application.InitializeAsync();
    }

    public async Task DisposeAsync()
    {
        await _application.ShutdownAsync();
        _application.Dispose();
        File.Delete(_databaseFile);
    }

    /// <summary>
    /// Runs the call with a service resolved in a scope of its own, as one request does.
    /// </summary>
    protected async Task<TResult> WithServiceAsync<TService, TResult>(Func<TService, Task<TResult>> call)
    {
        using var scope = _application.ServiceProvider.CreateScope();
        return await call(scope.ServiceProvider.GetRequiredService<TService>());
    }

    /// <summary>
    /// The stored records, read in a new scope.
    /// </summary>
    protected List<StretchRecordDto> StoredRecords()
    {
        using var scope = _application.ServiceProvider.CreateScope();
        return scope.ServiceProvider.GetRequiredService<StretchDbContext>().Records.ToList();
    }
}
