/*
 * Position shapes: a timed coordinate, a day's first and last times, and a query by member and
 * time range.
 */
namespace Zalvotia.Ics.Gbjl.Records.Dtos;

public record GbjlPositionDto(DateTime Time, double Longitude, double Latitude);
public record GbjlDailyPositionDto(DateTime Date, DateTime StartTime, DateTime EndTime);
public record GbjlPositionRecordGetListInputDto(Guid MemberId, DateTime StartTime, DateTime EndTime);
