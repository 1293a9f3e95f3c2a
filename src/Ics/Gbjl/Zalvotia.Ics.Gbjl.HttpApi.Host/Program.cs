/*
 * Host entry: registers the module tree and a SQLite context from the Default connection string.
 * It creates the tables when the database has none, then maps controllers and runs.
 */
using Volo.Abp.Modularity;
using Zalvotia.Ics.Gbjl;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<GbjlHttpApiHostModule>();
builder.Services.AddDbContext<GbjlDbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<GbjlDbContext>().Database.EnsureCreated();
}

app.MapControllers();
app.Run();
