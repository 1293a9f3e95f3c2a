/*
 * Registers this assembly's controllers with MVC and links the module's localization texts to the
 * ABP UI texts. The assembly is added as an application part in PreConfigureServices, before the
 * MVC builder is used, so that the controllers here are discovered.
 */
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Gbjl.Localization;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gbjl;

[DependsOn(
  typeof(GbjlApplicationContractsModule),
  typeof(AbpAspNetCoreMvcModule))]
public class GbjlHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(GbjlHttpApiModule).Assembly);
        });
    }
    
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Keys missing from GbjlResource fall back to AbpUiResource.
            options.Resources
                .Get<GbjlResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
