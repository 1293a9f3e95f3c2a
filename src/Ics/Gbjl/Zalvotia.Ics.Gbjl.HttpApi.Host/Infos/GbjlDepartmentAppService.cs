/*
 * Department service: the generic CRUD base gives create, update, delete, get and paging.
 * GetAllListAsync adds every department, ordered by name, with no paging.
 */
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public class GbjlDepartmentAppService(GbjlDbContext dbContext)
    : CrudAppService<GbjlDepartment, GbjlDepartmentDto, Guid, GbjlDepartmentGetListInput, CreateGbjlDepartmentDto, UpdateGbjlDepartmentDto>(dbContext),
        IGbjlDepartmentAppService
{
    public async Task<ListResultDto<GbjlDepartmentDto>> GetAllListAsync()
        => new((await DbContext.Set<GbjlDepartment>().OrderBy(d => d.Name).ToListAsync()).Adapt<List<GbjlDepartmentDto>>());
}
