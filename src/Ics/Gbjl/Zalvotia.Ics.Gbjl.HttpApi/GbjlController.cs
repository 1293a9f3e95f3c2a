/*
 * Base class for the module's API controllers; it makes their L[...] lookups use GbjlResource.
 */
using Zalvotia.Ics.Gbjl.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Gbjl;

public abstract class GbjlController : AbpControllerBase
{
    protected GbjlController()
    {
        LocalizationResource = typeof(GbjlResource);
    }
}
