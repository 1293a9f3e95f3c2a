/*
 * Read-only message service: the base supplies get by id and paging, and this override orders
 * pages by time, newest first, instead of by Id.
 */
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlMessageRecordAppService(GbjlDbContext dbContext)
    : ReadOnlyAppService<GbjlMessageRecord, GbjlMessageRecordDto, Guid, GbjlMessageRecordGetListInput>(dbContext),
        IGbjlMessageRecordAppService
{
    protected override IQueryable<GbjlMessageRecord> ApplySorting(IQueryable<GbjlMessageRecord> query, GbjlMessageRecordGetListInput input)
        => query.OrderByDescending(r => r.Time);
}
