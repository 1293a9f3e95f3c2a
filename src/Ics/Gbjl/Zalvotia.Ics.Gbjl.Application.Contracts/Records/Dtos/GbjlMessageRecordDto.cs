/*
 * Read-only message output shape and a list input that carries only paging.
 */
namespace Zalvotia.Ics.Gbjl.Records.Dtos;

public record GbjlMessageRecordDto(Guid Id, Guid MemberId, string Content, DateTime Time);
public class GbjlMessageRecordGetListInput : PagedResultRequestDto;
