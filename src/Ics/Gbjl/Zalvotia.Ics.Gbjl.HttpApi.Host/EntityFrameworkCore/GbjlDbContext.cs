/*
 * Entity Framework Core context with sets for departments, members and three record kinds.
 * GbjlProject, GbjlSection and GbjlJob have no set, but they are still mapped by convention
 * through GbjlMember's navigations.
 */
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Records;

namespace Zalvotia.Ics.Gbjl.EntityFrameworkCore;

public class GbjlDbContext(DbContextOptions<GbjlDbContext> options) : DbContext(options)
{
    public DbSet<GbjlDepartment> Departments { get; set; }
    public DbSet<GbjlMember> Members { get; set; }
    public DbSet<GbjlDailyRecord> DailyRecords { get; set; }
    public DbSet<GbjlMessageRecord> MessageRecords { get; set; }
    public DbSet<GbjlPositionRecord> PositionRecords { get; set; }
}
