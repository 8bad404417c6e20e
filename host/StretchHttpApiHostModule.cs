using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Stretch;

/// <summary>
/// Starts the upload contracts with their storage: registers the DbContext from the configuration
/// and creates the database when the application initializes.
/// </summary>
[DependsOn(typeof(StretchDataUploadApplicationContractsModule))]
public class StretchHttpApiHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connectionString = context.Services.GetConfiguration().GetConnectionString("Default");
        context.Services.AddDbContext<StretchDbContext>(options => options.UseSqlite(connectionString));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<StretchDbContext>().Database.EnsureCreated();
    }
}
