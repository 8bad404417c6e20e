/*
 * Registers the stretch application contracts as an ABP module that loads after its three
 * dependency modules.
 */
using Volo.Abp.Authorization;
using Volo.Abp.Application;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Stretch;

[DependsOn(typeof(StretchDomainSharedModule))]
[DependsOn(typeof(AbpDddApplicationContractsModule))]
[DependsOn(typeof(AbpAuthorizationModule))]
public class StretchDataUploadApplicationContractsModule : AbpModule
{

}
