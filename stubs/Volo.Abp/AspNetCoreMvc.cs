// Stand-in for ABP's ASP.NET Core MVC layer (no registry here serves ABP).
using System.ComponentModel;
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpAspNetCoreMvcModule : AbpModule, IActionModelConvention
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLocalization();
        var mvcBuilder = context.Services.AddControllers(options => options.Conventions.Add(this));
        foreach (var action in context.Services.Where(d => d.ServiceType == typeof(Action<IMvcBuilder>)).ToList())
        {
            ((Action<IMvcBuilder>)action.ImplementationInstance)(mvcBuilder);
        }
    }

    // As ABP does, POST and PUT bind from the JSON body what is not convertible from a string.
    public void Apply(ActionModel action)
    {
        if (!action.Attributes.Any(a => a is HttpPostAttribute or HttpPutAttribute)) return;
        foreach (var parameter in action.Parameters.Where(p => !TypeDescriptor.GetConverter(p.ParameterType).CanConvertFrom(typeof(string))))
        {
            parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
        }
    }
}

public abstract class AbpControllerBase : ControllerBase
{
    protected Type LocalizationResource { get; set; }
    protected IStringLocalizer L => HttpContext.RequestServices.GetRequiredService<IStringLocalizerFactory>().Create(LocalizationResource);
}

public static class AbpMvcBuilderExtensions
{
    public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        => mvcBuilder.PartManager.ApplicationParts.Any(part => part.Name == assembly.GetName().Name) ? mvcBuilder : mvcBuilder.AddApplicationPart(assembly);
}
