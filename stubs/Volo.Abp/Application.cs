// Stand-in for ABP's application layer (no registry here serves ABP), over EF Core and Mapster.
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;

namespace Volo.Abp
{
    public class RemoteServiceAttribute : Attribute
    {
        public string Name { get; set; }
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }
        public int MaxResultCount { get; set; } = 10;
    }

    public record ListResultDto<T>(IReadOnlyList<T> Items);
    public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items) : ListResultDto<T>(Items);
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService;

    public abstract class ReadOnlyAppService<TEntity, TEntityDto, TKey, TGetListInput>(DbContext dbContext) : IApplicationService
        where TEntity : class where TGetListInput : PagedResultRequestDto
    {
        protected DbContext DbContext { get; } = dbContext;

        public virtual async Task<TEntityDto> GetAsync(TKey id) => (await GetEntityAsync(id)).Adapt<TEntityDto>();

        public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
        {
            var query = DbContext.Set<TEntity>();
            var entities = ApplySorting(query, input).Skip(input.SkipCount).Take(input.MaxResultCount);
            return new(await query.LongCountAsync(), (await entities.ToListAsync()).Adapt<List<TEntityDto>>());
        }

        protected virtual IQueryable<TEntity> ApplySorting(IQueryable<TEntity> query, TGetListInput input) => query.OrderByDescending(e => EF.Property<TKey>(e, "Id"));

        /// <summary>
        /// A missing id throws KeyNotFoundException in this stub, whereas ABP throws its
        /// EntityNotFoundException, which its web layer answers with a 404.
        /// </summary>
        protected async Task<TEntity> GetEntityAsync(TKey id) => await DbContext.Set<TEntity>().FindAsync(id) ?? throw new KeyNotFoundException();
    }

    public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(DbContext dbContext)
        : ReadOnlyAppService<TEntity, TEntityDto, TKey, TGetListInput>(dbContext)
        where TEntity : class where TGetListInput : PagedResultRequestDto
    {
        public virtual Task<TEntityDto> CreateAsync(TCreateInput input) => SaveAsync(DbContext.Add(input.Adapt<TEntity>()).Entity);
        public virtual async Task<TEntityDto> UpdateAsync(TKey id, TUpdateInput input) => await SaveAsync(input.Adapt(await GetEntityAsync(id)));
        public virtual async Task DeleteAsync(TKey id) => await SaveAsync(DbContext.Remove(await GetEntityAsync(id)).Entity);

        private async Task<TEntityDto> SaveAsync(TEntity entity)
        {
            await DbContext.SaveChangesAsync();
            return entity.Adapt<TEntityDto>();
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}
