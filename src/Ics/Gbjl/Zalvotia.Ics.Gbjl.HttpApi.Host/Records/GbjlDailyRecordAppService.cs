/*
 * Serves daily records: the generic base gives CRUD and paging, and the month report gives every
 * member one item per calendar day from that month's records.
 */
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Records.Dtos;
using static Zalvotia.Ics.Gbjl.Records.Dtos.GbjlDailyMemberMonthlyReportState;

namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlDailyRecordAppService(GbjlDbContext dbContext)
    : CrudAppService<GbjlDailyRecord, GbjlDailyRecordDto, Guid, GbjlDailyRecordGetListInput, CreateGbjlDailyRecordDto, UpdateGbjlDailyRecordDto>(dbContext),
        IGbjlDailyRecordAppService
{
    /// <summary>
    /// Pages list the latest start times first, instead of the base's descending Id order.
    /// </summary>
    protected override IQueryable<GbjlDailyRecord> ApplySorting(IQueryable<GbjlDailyRecord> query, GbjlDailyRecordGetListInput input)
        => query.OrderByDescending(r => r.StartTime);

    public async Task<ListResultDto<GbjlDailyMonthlyReportDto>> GetMonthlyReportListAsync(GbjlDailyMonthlyReportGetListInput input)
    {
        // Day 17 at noon becomes midnight of day 1, and records are read up to, but not including,
        // day 1 of the next month.
        var month = new DateTime(input.Date.Year, input.Date.Month, 1);
        var members = await DbContext.Set<GbjlMember>().Include(m => m.Project).Include(m => m.Section)
            .Include(m => m.Department).Include(m => m.Job).OrderBy(m => m.Name).ToListAsync();
        // An overtime record of the day comes first, then the earliest.
        var records = (await DbContext.Set<GbjlDailyRecord>().Where(r => r.StartTime >= month && r.StartTime < month.AddMonths(1))
            .OrderBy(r => !r.IsOverTime).ThenBy(r => r.StartTime).ToListAsync()).ToLookup(r => (r.MemberId, r.StartTime.Date));
        // A 29-day February gives 29 items per member.
        var days = Enumerable.Range(0, DateTime.DaysInMonth(month.Year, month.Month)).Select(d => month.AddDays(d)).ToList();
        // A member and day with no record give Un and a null time, because a lookup returns an
        // empty sequence for a missing key.
        return new(members.Select(m => new GbjlDailyMonthlyReportDto(m.Adapt<GbjlMemberDto>(), days.Select(day =>
            records[(m.Id, day)].FirstOrDefault() is { } record
                ? new GbjlDailyMonthlyReportItemDto(record.IsOverTime ? OverTime : Normal, record.StartTime)
                : new GbjlDailyMonthlyReportItemDto(Un, null)).ToList())).ToList());
    }
}
