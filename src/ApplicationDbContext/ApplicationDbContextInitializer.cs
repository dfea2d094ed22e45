using Microsoft.EntityFrameworkCore;

using VelviTor.Services;

namespace VelviTor.ApplicationDbContext
{
    /// <summary>
    /// Makes the database's tables exist by applying the pending migrations.
    /// </summary>
    public class ApplicationDbContextInitializer(ApplicationDbContext context, ILogger<ApplicationDbContextInitializer> logger) : IDynamicTableService
    {
        /// <summary>
        /// A failure is logged and thrown again, so a start on an unreachable database fails.
        /// </summary>
        public async Task InitialiseAsync()
        {
            try
            {
                await context.Database.MigrateAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "An error occurred while initialising the database.");
                throw;
            }
        }

        /// <summary>
        /// entity is the class name of one of the context's entities; the migrations create its
        /// tables together with those they join.
        /// </summary>
        public async Task<bool> EnsureTablesExistAsync(string entity)
        {
            if (!context.Model.GetEntityTypes().Any(entityType => entityType.ClrType.Name == entity))
            {
                logger.LogWarning("{Entity} is not an entity of the database.", entity);
                return false;
            }

            try
            {
                await InitialiseAsync().ConfigureAwait(false);
                return true;
            }
            catch (Exception)
            {
                // InitialiseAsync has logged it.
                return false;
            }
        }
    }
}
