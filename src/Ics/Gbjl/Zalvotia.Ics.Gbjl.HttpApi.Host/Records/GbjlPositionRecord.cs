/*
 * Position entity: one member's longitude and latitude at a point in time.
 */
namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlPositionRecord
{
    public Guid Id { get; set; }
    public Guid MemberId { get; set; }
    public DateTime Time { get; set; }
    public double Longitude { get; set; }
    public double Latitude { get; set; }
}
