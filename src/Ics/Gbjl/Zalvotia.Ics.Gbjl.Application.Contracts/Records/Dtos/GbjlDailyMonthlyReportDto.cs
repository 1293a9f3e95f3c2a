/*
 * Month report shapes: one row per member with a list of per-day items, each a state and an
 * optional start time; the input is one date within the month.
 */
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Records.Dtos;

public record GbjlDailyMonthlyReportDto(GbjlMemberDto Member, List<GbjlDailyMonthlyReportItemDto> Items);
public record GbjlDailyMonthlyReportItemDto(GbjlDailyMemberMonthlyReportState State, DateTime? StartTime);
public record GbjlDailyMonthlyReportGetListInput(DateTime Date);

public enum GbjlDailyMemberMonthlyReportState
{
    Normal,
    Un,
    OverTime
}
