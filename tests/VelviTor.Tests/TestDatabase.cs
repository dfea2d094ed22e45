/*
 * Gives each test its own temporary SQLite file name and builds contexts and an initializer over
 * its connection string. Anything the initializer logs is collected in the Log list. Dispose
 * clears connection pools and deletes the file.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

using VelviTor.ApplicationDbContext;
using VelviTor.Stubs;

namespace VelviTor.Tests
{
    /// <summary>
    /// A fresh SQLite file behind the stand-in, as the program uses it with DatabaseProvider=Sqlite.
    /// </summary>
    public sealed class TestDatabase(string connectionString) : IDisposable
    {
        /// <summary>
        /// A hyphen-free GUID gives every instance a distinct file, so tests running in parallel
        /// never share a database.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), $"velvitor-{Guid.NewGuid():N}.db");

        public TestDatabase() : this(null)
        {
        }

        /// <summary>
        /// When a connection string is passed in, _path goes unused, and deleting that absent file
        /// in Dispose does not throw.
        /// </summary>
        public string ConnectionString => connectionString ?? $"Data Source={_path}";

        public List<(LogLevel Level, string Message)> Log { get; } = [];

        /// <summary>
        /// Each call returns a new context, which the caller must dispose.
        /// </summary>
        public ApplicationDbContext.ApplicationDbContext NewContext()
        {
            var options = new DbContextOptionsBuilder<ApplicationDbContext.ApplicationDbContext>();
            options.UseSqlServerStandIn(ConnectionString);
            return new(options.Options);
        }

        public ApplicationDbContextInitializer NewInitializer() => new(NewContext(), new ListLogger(Log));

        public List<string> Tables()
        {
            using var context = NewContext();
            return context.Database.SqlQuery<string>($"SELECT name AS Value FROM sqlite_master WHERE type = 'table'").ToList();
        }

        public void Dispose()
        {
            // This releases pooled connections that would otherwise still hold the file open when
            // it is deleted.
            SqliteConnection.ClearAllPools();
            File.Delete(_path);
        }

        private sealed class ListLogger(List<(LogLevel, string)> log) : ILogger<ApplicationDbContextInitializer>
        {
            public IDisposable BeginScope<TState>(TState state) => null;

            /// <summary>
            /// With every level enabled, the initializer's calls reach Log and are kept.
            /// </summary>
            public bool IsEnabled(LogLevel logLevel) => true;

            /// <summary>
            /// The message is formatted at the time of the call and stored together with its level.
            /// </summary>
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) =>
                log.Add((logLevel, formatter(state, exception)));
        }
    }
}
