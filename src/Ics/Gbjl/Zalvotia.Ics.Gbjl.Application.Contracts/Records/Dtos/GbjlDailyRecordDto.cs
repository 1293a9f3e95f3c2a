/*
 * Daily record shapes: a member's start time with an overtime flag; the update shape repeats the
 * create shape's three fields, and the list input is paging only.
 */
namespace Zalvotia.Ics.Gbjl.Records.Dtos;

public record GbjlDailyRecordDto(Guid Id, Guid MemberId, DateTime StartTime, bool IsOverTime);
public record CreateGbjlDailyRecordDto(Guid MemberId, DateTime StartTime, bool IsOverTime);
public record UpdateGbjlDailyRecordDto(Guid MemberId, DateTime StartTime, bool IsOverTime) : CreateGbjlDailyRecordDto(MemberId, StartTime, IsOverTime);
public class GbjlDailyRecordGetListInput : PagedResultRequestDto;
