/*
 * Member entity and the lookup entities it references. Each reference is a navigation that stays
 * null unless a query includes it or the entity is already tracked, so the month report includes
 * all four.
 */
namespace Zalvotia.Ics.Gbjl.Infos;

public class GbjlMember
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public GbjlProject Project { get; set; }
    public GbjlSection Section { get; set; }
    public GbjlDepartment Department { get; set; }
    public GbjlJob Job { get; set; }
}

public class GbjlProject
{
    public Guid Id { get; set; }
    public string Name { get; set; }
}

public class GbjlSection
{
    public Guid Id { get; set; }
    public string Name { get; set; }
}

public class GbjlJob
{
    public Guid Id { get; set; }
    public string Name { get; set; }
}
