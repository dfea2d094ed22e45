using Microsoft.EntityFrameworkCore;

namespace VelviTor.ApplicationDbContext
{
    /// <summary>
    /// Makes the database's tables exist by applying the pending migrations.
    /// </summary>
    public class ApplicationDbContextInitializer(ApplicationDbContext context, ILogger<ApplicationDbContextInitializer> logger)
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
    }
}
