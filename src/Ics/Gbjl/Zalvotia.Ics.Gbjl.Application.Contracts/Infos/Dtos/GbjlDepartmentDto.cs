/*
 * Department request and response shapes; the update shape reuses the create shape's Name, and the
 * list input carries only paging.
 */
namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public record GbjlDepartmentDto(Guid Id, string Name);
public record CreateGbjlDepartmentDto(string Name);
public record UpdateGbjlDepartmentDto(string Name) : CreateGbjlDepartmentDto(Name);
public class GbjlDepartmentGetListInput : PagedResultRequestDto;
