// Stand-in for ABP's module system (no registry here serves ABP).
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Services;

namespace Volo.Abp.Modularity;

public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
{
    public Type[] DependedTypes { get; } = dependedTypes;
}

public class ServiceConfigurationContext(IServiceCollection services)
{
    public IServiceCollection Services { get; } = services;
}

public abstract class AbpModule
{
    internal IServiceCollection Services { get; set; }

    public virtual void PreConfigureServices(ServiceConfigurationContext context) { }

    public virtual void ConfigureServices(ServiceConfigurationContext context) { }

    protected void PreConfigure<T>(Action<T> action) => Services.AddSingleton(action);
    protected void Configure<T>(Action<T> action) where T : class => Services.Configure(action);
}

public static class AbpServiceCollectionExtensions
{
    public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services) where TStartupModule : AbpModule
    {
        var moduleTypes = new List<Type>();
        void AddModuleType(Type type)
        {
            if (moduleTypes.Contains(type)) return;
            type.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes).ToList().ForEach(AddModuleType);
            moduleTypes.Add(type);
        }

        AddModuleType(typeof(TStartupModule));
        var context = new ServiceConfigurationContext(services);
        var modules = moduleTypes.Select(type => (AbpModule)Activator.CreateInstance(type)).ToList();
        modules.ForEach(module => module.Services = services);
        modules.ForEach(module => module.PreConfigureServices(context));
        // Only the pre and main configuration steps run here, whereas ABP modules also get
        // PostConfigureServices and application initialization hooks.
        modules.ForEach(module => module.ConfigureServices(context));
        foreach (var type in moduleTypes.Select(t => t.Assembly).Distinct().SelectMany(a => a.GetTypes())
                     .Where(t => t is { IsClass: true, IsAbstract: false } && t.IsAssignableTo(typeof(IApplicationService))))
        {
            services.AddTransient(type.GetInterface("I" + type.Name) ?? type, type);
        }

        return services;
    }
}
