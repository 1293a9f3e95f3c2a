/*
 * An empty class with no members or base type.
 */
namespace Zalvotia.Ics.Gbjl.Localization;

public class GbjlResource
{
}
