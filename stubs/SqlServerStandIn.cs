// Stand-in for SQL Server, which these machines lack: it hands the real work to SQLite.
// Chosen by the setting DatabaseProvider=Sqlite; the SQL Server path does not use it.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;

namespace VelviTor.Stubs
{
    public static class SqlServerStandIn
    {
        /// <summary>
        /// SQLite's column types differ from the SQL Server ones that the migrations name, so the
        /// model always looks changed there; the check for pending model changes is left off.
        /// </summary>
        public static DbContextOptionsBuilder UseSqlServerStandIn(this DbContextOptionsBuilder builder, string connectionString)
        {
            return builder.UseSqlite(connectionString)
                .ReplaceService<IMigrationsSqlGenerator, StandInMigrationsSqlGenerator>()
                .ConfigureWarnings(warnings => warnings.Ignore(RelationalEventId.PendingModelChangesWarning));
        }

        /// <summary>
        /// SQLite refuses a type such as nvarchar(max), so "(max)" is dropped before a column is
        /// written.
        /// </summary>
        private sealed class StandInMigrationsSqlGenerator(
            MigrationsSqlGeneratorDependencies dependencies,
            IRelationalAnnotationProvider migrationsAnnotations)
            : SqliteMigrationsSqlGenerator(dependencies, migrationsAnnotations)
        {
            protected override void ColumnDefinition(string schema, string table, string name, ColumnOperation operation, IModel model, MigrationCommandListBuilder builder)
            {
                operation.ColumnType = operation.ColumnType?.Replace("(max)", string.Empty, StringComparison.OrdinalIgnoreCase);
                base.ColumnDefinition(schema, table, name, operation, model, builder);
            }
        }
    }
}
