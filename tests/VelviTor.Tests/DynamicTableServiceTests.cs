/*
 * Drives EnsureTablesExistAsync through IDynamicTableService: a known entity name migrates and
 * returns true, an unknown name is refused before any migration, and a failed migration is logged
 * as an error and answered with false.
 */
using Microsoft.Extensions.Logging;

using VelviTor.Services;

namespace VelviTor.Tests
{
    public class DynamicTableServiceTests
    {
        [Fact]
        public async Task An_entity_gets_its_tables_and_a_second_call_succeeds_again()
        {
            using var database = new TestDatabase();
            IDynamicTableService service = database.NewInitializer();

            Assert.True(await service.EnsureTablesExistAsync("Bill"));
            Assert.Contains("Bills", database.Tables());
            // The repeat is still true because MigrateAsync finds no pending migration.
            Assert.True(await service.EnsureTablesExistAsync("Bill"));
        }

        [Fact]
        public async Task An_unknown_entity_or_an_unreachable_database_answers_false()
        {
            using var database = new TestDatabase();
            IDynamicTableService service = database.NewInitializer();

            Assert.False(await service.EnsureTablesExistAsync("Invoice"));
            Assert.Contains(database.Log, entry => entry.Level == LogLevel.Warning);
            // The name check returns before InitialiseAsync, so nothing was migrated.
            Assert.Empty(database.Tables());

            using var unreachable = new TestDatabase("Data Source=/no-such-folder/velvitor.db");
            Assert.False(await ((IDynamicTableService)unreachable.NewInitializer()).EnsureTablesExistAsync("Bill"));
            // InitialiseAsync logged the error and rethrew it, and EnsureTablesExistAsync caught
            // it.
            Assert.Contains(unreachable.Log, entry => entry.Level == LogLevel.Error);
        }
    }
}
