// Stand-in for the ABP packages Volo.Abp.Ddd.Application.Contracts and Volo.Abp.Authorization,
// which no registry here serves: only the types that src/ names, empty.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService
    {
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }
}
