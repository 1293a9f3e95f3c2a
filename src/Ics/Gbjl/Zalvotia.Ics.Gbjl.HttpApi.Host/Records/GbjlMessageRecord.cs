/*
 * Message entity: text content from one member at a given time.
 */
namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlMessageRecord
{
    public Guid Id { get; set; }
    public Guid MemberId { get; set; }
    public string Content { get; set; }
    public DateTime Time { get; set; }
}
