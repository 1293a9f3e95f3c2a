/*
 * Daily record operations: create, update, delete, fetch by id and a paged list. A month report
 * also takes one date and gives each member a row of day states.
 */
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public interface IGbjlDailyRecordAppService : IApplicationService
{
    Task<GbjlDailyRecordDto> CreateAsync(CreateGbjlDailyRecordDto input);
    Task<GbjlDailyRecordDto> UpdateAsync(Guid id, UpdateGbjlDailyRecordDto input);
    Task DeleteAsync(Guid id);
    Task<GbjlDailyRecordDto> GetAsync(Guid id);
    Task<PagedResultDto<GbjlDailyRecordDto>> GetListAsync(GbjlDailyRecordGetListInput input);
    Task<ListResultDto<GbjlDailyMonthlyReportDto>> GetMonthlyReportListAsync(GbjlDailyMonthlyReportGetListInput input);
}
