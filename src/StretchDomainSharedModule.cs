using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Stretch;

/// <summary>
/// Shared domain types of the tensioning records.
/// </summary>
public class StretchDomainSharedModule : AbpModule
{

}
