/*
 * Builds a generic host with a scoped ApplicationDbContext on SQL Server, or on SQLite when
 * DatabaseProvider is Sqlite, registers the initializer, and awaits InitializeDatabaseAsync before
 * it runs the host.
 */
using Microsoft.EntityFrameworkCore;

using VelviTor.ApplicationDbContext;
using VelviTor.Extensions;
using VelviTor.Services;
using VelviTor.Stubs;

var builder = Host.CreateApplicationBuilder(args);

var connectionString = builder.Configuration.GetConnectionString("DefaultConnection");
builder.Services.AddDbContext<ApplicationDbContext>(options =>
{
    // Sqlite picks the stand-in in stubs/ for machines without SQL Server.
    if (builder.Configuration["DatabaseProvider"] == "Sqlite")
        options.UseSqlServerStandIn(connectionString);
    else
        options.UseSqlServer(connectionString);
});
builder.Services.AddScoped<ApplicationDbContextInitializer>();
// This resolves through the initializer's own registration, so within one scope both types share a
// single instance.
builder.Services.AddScoped<IDynamicTableService>(services => services.GetRequiredService<ApplicationDbContextInitializer>());

var host = builder.Build();
await host.InitializeDatabaseAsync();
await host.RunAsync();
