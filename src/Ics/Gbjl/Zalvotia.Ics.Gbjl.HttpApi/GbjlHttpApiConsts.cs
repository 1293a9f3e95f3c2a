/*
 * Route strings for the module's API, with Infos and Records nested under Prefix.
 */
namespace Zalvotia.Ics.Gbjl;

public class GbjlHttpApiConsts
{
    public const string Prefix = "/api/ics/gbjl";
    public const string Infos = $"{Prefix}/infos";
    public const string Records = $"{Prefix}/records";
}
