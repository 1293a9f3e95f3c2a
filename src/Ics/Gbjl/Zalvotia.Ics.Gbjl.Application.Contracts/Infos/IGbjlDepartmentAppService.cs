/*
 * Department operations: create, update, delete, fetch by id and a paged list. GetAllListAsync
 * takes no input and returns every department at once.
 */
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlDepartmentAppService : IApplicationService
{
    Task<GbjlDepartmentDto> CreateAsync(CreateGbjlDepartmentDto input);
    Task<GbjlDepartmentDto> UpdateAsync(Guid id, UpdateGbjlDepartmentDto input);
    Task DeleteAsync(Guid id);
    Task<GbjlDepartmentDto> GetAsync(Guid id);
    Task<PagedResultDto<GbjlDepartmentDto>> GetListAsync(GbjlDepartmentGetListInput input);
    Task<ListResultDto<GbjlDepartmentDto>> GetAllListAsync();
}
