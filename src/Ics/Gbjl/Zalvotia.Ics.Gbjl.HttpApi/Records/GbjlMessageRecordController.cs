/*
 * Gives read-only HTTP access to message records under /api/ics/gbjl/records/message-record: one
 * record by id, or a paged list. Both actions pass their input to the injected
 * IGbjlMessageRecordAppService and return its task unchanged, and there are no create, update or
 * delete routes.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Records.Dtos;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Gbjl.Records;

[RemoteService(Name = "Gbjl")]
[Route($"{GbjlHttpApiConsts.Records}/message-record")]
public class GbjlMessageRecordController : GbjlController,IGbjlMessageRecordAppService
{
    private readonly IGbjlMessageRecordAppService _service;

    public GbjlMessageRecordController(IGbjlMessageRecordAppService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<GbjlMessageRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<GbjlMessageRecordDto>> GetListAsync(GbjlMessageRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
