/*
 * Startup module that adds no configuration of its own and only depends on GbjlHttpApiModule.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gbjl;

[DependsOn(typeof(GbjlHttpApiModule))]
public class GbjlHttpApiHostModule : AbpModule
{
}
