/*
 * Checks the migrated schema: the model must match the last snapshot on SQL Server, and on a
 * TestDatabase a full bill graph round-trips, duplicate keys fail on save, and migrating down to
 * Init and then to nothing restores old column types and drops the tables.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using VelviTor.Entity;

namespace VelviTor.Tests
{
    public class SchemaTests
    {
        /// <summary>
        /// These are the table names the migrations create; the revert test expects none of them to
        /// be left.
        /// </summary>
        private static readonly string[] SchemaTables = ["Sale", "Bills", "SaleDetails", "SalePaymentMethods", "TempTransactions"];

        [Fact]
        public void The_model_matches_the_migrations_snapshot_on_SQL_Server()
        {
            // HasPendingModelChanges compares the model with the snapshot without opening a
            // connection; SQL Server is used because SQLite column types never match the snapshot.
            var options = new DbContextOptionsBuilder<ApplicationDbContext.ApplicationDbContext>().UseSqlServer("Server=unused").Options;
            using var context = new ApplicationDbContext.ApplicationDbContext(options);

            Assert.False(context.Database.HasPendingModelChanges());
        }

        [Fact]
        public async Task A_bill_is_stored_and_read_back()
        {
            using var database = new TestDatabase();
            // The tables must exist before Save can insert.
            await database.NewInitializer().InitialiseAsync();
            await Save(database,
                new Bill
                {
                    sale_id = "S1",
                    origin_sale_id = null,
                    datastate = 1,
                    amount = 12.5m,
                    sale = new Sale { sale_id = "S1", origin_sale_id = null, get_amount = 12.5, vat_customer_phone = "084912345678" },
                    sale_detail =
                    [
                        new SaleDetails { sale_id = "S1", sale_detail_id = "D1", datastate = 1, item_id = "COFFEE", amount = 10 },
                        new SaleDetails { sale_id = "S1", sale_detail_id = "D2", datastate = 1, item_id = "TEA", amount = 2.5 },
                    ],
                    sale_payment_method =
                    [
                        new SalePaymentMethod { sale_id = "S1", payment_method_id = "CARD", datastate = 1, amount = 2.5 },
                        new SalePaymentMethod { sale_id = "S1", payment_method_id = "CASH", datastate = 1, amount = 10 },
                    ],
                },
                new TempTransaction { sale_id = "S1" });

            using var context = database.NewContext();
            var bill = await context.Bills.Include(b => b.sale).Include(b => b.sale_detail).Include(b => b.sale_payment_method).SingleAsync();
            // origin_sale_id was assigned null but reads back as an empty string.
            Assert.Equal("", bill.origin_sale_id);
            Assert.Equal(12.5m, bill.amount);
            Assert.Equal(12.5, bill.sale.get_amount);
            // The leading zero survives because the column has been text since
            // CustomerPhoneAsText.
            Assert.Equal("084912345678", bill.sale.vat_customer_phone);
            // The rows are ordered by id because the included collections come back in no set
            // order.
            Assert.Equal([("COFFEE", 10.0), ("TEA", 2.5)], bill.sale_detail.OrderBy(d => d.sale_detail_id).Select(d => (d.item_id, d.amount.Value)));
            Assert.Equal([("CARD", 2.5), ("CASH", 10.0)], bill.sale_payment_method.OrderBy(p => p.payment_method_id).Select(p => (p.payment_method_id, p.amount.Value)));
            // Neither value is set above, so both are filled in when the bill is saved.
            Assert.Equal("New", bill.InvoiceStatus);
            Assert.Equal("API", bill.UpdatedBy);
            Assert.Equal("S1", (await context.TempTransactions.SingleAsync()).sale_id);
        }

        [Fact]
        public async Task A_key_stored_twice_is_refused()
        {
            using var database = new TestDatabase();
            await database.NewInitializer().InitialiseAsync();
            await Save(database, new Bill { sale_id = "S1", datastate = 1, sale = new Sale { sale_id = "S1" } }, new TempTransaction { sale_id = "S1" });

            // This bill has the same sale_id, origin and datastate as the stored one, and the next
            // line repeats the TempTransaction key, so each insert hits a primary key.
            await Assert.ThrowsAsync<DbUpdateException>(() => Save(database, new Bill { sale_id = "S1", datastate = 1, sale = null }));
            await Assert.ThrowsAsync<DbUpdateException>(() => Save(database, new TempTransaction { sale_id = "S1" }));
            // Another datastate makes a row of its own.
            await Save(database, new Bill { sale_id = "S1", datastate = 2, sale = null });
        }

        [Fact]
        public async Task Reverting_restores_the_Init_schema_then_leaves_no_table()
        {
            using var database = new TestDatabase();
            await database.NewInitializer().InitialiseAsync();
            using var context = database.NewContext();
            var migrator = context.GetService<IMigrator>();

            await migrator.MigrateAsync("Init");
            Assert.Equal("bigint", context.Database.SqlQuery<string>($"SELECT type AS Value FROM pragma_table_info('Sale') WHERE name = 'membership_birthday'").Single());

            await migrator.MigrateAsync(Migration.InitialDatabase);
            // InitialDatabase undoes every migration; Intersect ignores tables the migrations
            // don't own, such as the migrations history.
            Assert.Empty(database.Tables().Intersect(SchemaTables));
        }

        private static async Task Save(TestDatabase database, params object[] entities)
        {
            // A new context per call keeps a duplicate key from being caught by the change
            // tracker, so it reaches the database and surfaces as a DbUpdateException.
            using var context = database.NewContext();
            context.AddRange(entities);
            await context.SaveChangesAsync();
        }
    }
}
