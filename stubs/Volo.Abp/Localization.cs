// Stand-in for ABP's localization options (no registry here serves ABP).
namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    public LocalizationResource Get<TResource>() => TryGetValue(typeof(TResource), out var resource) ? resource : this[typeof(TResource)] = new();
}

public class LocalizationResource
{
    /// <summary>
    /// This stub ignores the types, whereas ABP makes them base resources.
    /// </summary>
    public LocalizationResource AddBaseTypes(params Type[] types) => this;
}
