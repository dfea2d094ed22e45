/*
 * Starts the built program as a child process against a fresh SQLite file and waits for its
 * startup message. It then stops the program and opens the same file through a new context to
 * check the entity count, each table's columns against the model, and the applied migrations. A
 * second test runs the initializer against a file path inside a missing folder and expects a
 * SqliteException and an Error-level log entry.
 */
using System.Diagnostics;

using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace VelviTor.Tests
{
    public class StartTests
    {
        [Fact]
        public async Task Start_on_the_stand_in_creates_the_schema()
        {
            using var database = new TestDatabase();
            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardOutput = true,
            };
            // Adding each argument to ArgumentList keeps the connection string, which contains a
            // space, as one argument without manual quoting.
            foreach (var argument in new[] { "VelviTor.dll", "--DatabaseProvider=Sqlite", $"--ConnectionStrings:DefaultConnection={database.ConnectionString}" })
                start.ArgumentList.Add(argument);

            using var program = Process.Start(start);
            try
            {
                // If no startup line arrives within two minutes, the token cancels the pending
                // read and the test fails with an exception.
                using var timeout = new CancellationTokenSource(TimeSpan.FromMinutes(2));
                string line;
                do
                    line = await program.StandardOutput.ReadLineAsync(timeout.Token);
                while (line != null && !line.Contains("Application started"));
                // A null line means standard output ended before the startup message appeared, so
                // the program exited without starting.
                Assert.NotNull(line);
            }
            finally
            {
                // This runs on success and failure alike, and the wait ensures the process has
                // ended before the file is opened here and deleted later.
                program.Kill(entireProcessTree: true);
                await program.WaitForExitAsync();
            }

            using var context = database.NewContext();
            // Adding or removing an entity type changes this count and fails the test.
            Assert.Equal(5, context.Model.GetEntityTypes().Count());
            foreach (var entityType in context.Model.GetEntityTypes())
            {
                var table = entityType.GetTableName();
                var columns = context.Database.SqlQuery<string>($"SELECT name AS Value FROM pragma_table_info({table})").ToList();
                // Both sides are sorted, so only missing or extra columns fail, not their order.
                Assert.Equal(entityType.GetProperties().Select(property => property.GetColumnName()).Order(), columns.Order());
            }
            // The three migrations must be applied exactly, and in this order.
            Assert.Equal(["20241220071351_Init", "20250214030406_UpdateSchema", "20261213123525_CustomerPhoneAsText"], await context.Database.GetAppliedMigrationsAsync());
        }

        [Fact]
        public async Task Start_on_an_unreachable_database_throws_and_logs_the_error()
        {
            using var database = new TestDatabase("Data Source=/no-such-folder/velvitor.db");

            await Assert.ThrowsAsync<SqliteException>(database.NewInitializer().InitialiseAsync);
            Assert.Contains(database.Log, entry => entry.Level == LogLevel.Error);
        }
    }
}
