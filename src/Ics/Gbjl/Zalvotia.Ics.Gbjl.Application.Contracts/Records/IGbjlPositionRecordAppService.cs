/*
 * Two position queries for one member over a time range: one point per minute, or each day's first
 * and last times.
 */
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public interface IGbjlPositionRecordAppService : IApplicationService
{
    Task<ListResultDto<GbjlPositionDto>> GetMinListAsync(GbjlPositionRecordGetListInputDto input);
    Task<ListResultDto<GbjlDailyPositionDto>> GetDailyPositionAsync(GbjlPositionRecordGetListInputDto input);
}
