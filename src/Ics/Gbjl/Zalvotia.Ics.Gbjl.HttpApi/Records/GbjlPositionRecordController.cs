/*
 * Serves position records under /api/ics/gbjl/records/position-record through two GET actions,
 * list and daily-position. Both take the same GbjlPositionRecordGetListInputDto and pass it to the
 * injected IGbjlPositionRecordAppService. Each returns that service's ListResultDto unchanged,
 * without paging.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Records.Dtos;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Gbjl.Records;

[RemoteService(Name = "Gbjl")]
[Route($"{GbjlHttpApiConsts.Records}/position-record")]
public class GbjlPositionRecordController : GbjlController, IGbjlPositionRecordAppService
{
    private readonly IGbjlPositionRecordAppService _service;

    public GbjlPositionRecordController(IGbjlPositionRecordAppService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("list")]
    public virtual Task<ListResultDto<GbjlPositionDto>> GetMinListAsync(GbjlPositionRecordGetListInputDto input)
    {
        return _service.GetMinListAsync(input);
    }

    [HttpGet]
    [Route("daily-position")]
    public Task<ListResultDto<GbjlDailyPositionDto>> GetDailyPositionAsync(GbjlPositionRecordGetListInputDto input)
    {
        return _service.GetDailyPositionAsync(input);
    }
}
