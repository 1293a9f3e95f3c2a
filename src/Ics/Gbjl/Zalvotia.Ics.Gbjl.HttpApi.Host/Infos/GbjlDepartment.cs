/*
 * Department entity with a Guid key and a name.
 */
namespace Zalvotia.Ics.Gbjl.Infos;

public class GbjlDepartment
{
    public Guid Id { get; set; }
    public string Name { get; set; }
}
