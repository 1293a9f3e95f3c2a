/*
 * Read-only access to message records: fetch one by id or list a page.
 */
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public interface IGbjlMessageRecordAppService : IApplicationService
{
    Task<GbjlMessageRecordDto> GetAsync(Guid id);
    Task<PagedResultDto<GbjlMessageRecordDto>> GetListAsync(GbjlMessageRecordGetListInput input);
}
