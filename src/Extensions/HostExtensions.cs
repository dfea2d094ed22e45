/*
 * Opens a service scope on the host, resolves ApplicationDbContextInitializer from it and awaits
 * InitialiseAsync. The scope then disposes the scoped services it created.
 */
using Microsoft.EntityFrameworkCore;

using VelviTor.ApplicationDbContext;

namespace VelviTor.Extensions
{
    public static class HostExtensions
    {
        public static async Task InitializeDatabaseAsync(this IHost host)
        {
            using var scope = host.Services.CreateScope();

            // Run database initializer
            var initialiser = scope.ServiceProvider.GetRequiredService<ApplicationDbContextInitializer>();
            await initialiser.InitialiseAsync().ConfigureAwait(false);
        }
    }
}
