/*
 * Daily record entity: one member's start time and an overtime flag.
 */
namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlDailyRecord
{
    public Guid Id { get; set; }
    public Guid MemberId { get; set; }
    public DateTime StartTime { get; set; }
    public bool IsOverTime { get; set; }
}
