/*
 * Reads one member's position records between the start and end times inclusive, ordered by time.
 * It then thins them to one per minute or reduces each day to its first and last time.
 */
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlPositionRecordAppService(GbjlDbContext dbContext) : IGbjlPositionRecordAppService
{
    /// <summary>
    /// Groups by whole minutes; because the records are in time order, each kept point is the
    /// earliest in its minute.
    /// </summary>
    public async Task<ListResultDto<GbjlPositionDto>> GetMinListAsync(GbjlPositionRecordGetListInputDto input)
        => new((await GetRecordsAsync(input)).GroupBy(r => r.Time.Ticks / TimeSpan.TicksPerMinute).Select(g => g.First()).Adapt<List<GbjlPositionDto>>());

    /// <summary>
    /// Start and end are each day's earliest and latest record times.
    /// </summary>
    public async Task<ListResultDto<GbjlDailyPositionDto>> GetDailyPositionAsync(GbjlPositionRecordGetListInputDto input)
        => new((await GetRecordsAsync(input)).GroupBy(r => r.Time.Date).Select(g => new GbjlDailyPositionDto(g.Key, g.First().Time, g.Last().Time)).ToList());

    private Task<List<GbjlPositionRecord>> GetRecordsAsync(GbjlPositionRecordGetListInputDto input) => dbContext.PositionRecords
        .Where(r => r.MemberId == input.MemberId && input.StartTime <= r.Time && r.Time <= input.EndTime).OrderBy(r => r.Time).ToListAsync();
}
