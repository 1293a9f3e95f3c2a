/*
 * Serves department maintenance at /api/ics/gbjl/infos/department under the Gbjl remote service
 * name. Each action passes its arguments to the IGbjlDepartmentAppService captured by the primary
 * constructor and returns that service's task as is, with no logic of its own. Implementing the
 * same interface keeps the HTTP actions in step with the service contract.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Gbjl.Infos;

[RemoteService(Name = "Gbjl")]
[Route($"{GbjlHttpApiConsts.Infos}/department")]
public class GbjlDepartmentController(IGbjlDepartmentAppService service) : GbjlController, IGbjlDepartmentAppService
{
    [HttpPost]
    [Route("")]
    public virtual Task<GbjlDepartmentDto> CreateAsync(CreateGbjlDepartmentDto input)
    {
        return service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<GbjlDepartmentDto> UpdateAsync(Guid id, UpdateGbjlDepartmentDto input)
    {
        return service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<GbjlDepartmentDto> GetAsync(Guid id)
    {
        return service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<GbjlDepartmentDto>> GetListAsync(GbjlDepartmentGetListInput input)
    {
        return service.GetListAsync(input);
    }

    /// <summary>
    /// Routing prefers the literal segment all over the {id} parameter, so GET all returns the
    /// unpaged list rather than trying to bind all as a Guid.
    /// </summary>
    [HttpGet]
    [Route("all")]
    public Task<ListResultDto<GbjlDepartmentDto>> GetAllListAsync()
    {
        return service.GetAllListAsync();
    }
}
