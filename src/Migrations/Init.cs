using VelviTor.ApplicationDbContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace VelviTor.Migrations
{
    public partial class Init : Migration
    {
        /// <summary>
        /// Reverses the initial schema by dropping all five tables, leaving the database without
        /// any of the sale, payment, transaction or bill data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable("SaleDetails", null);
            migrationBuilder.DropTable("SalePaymentMethods", null);
            migrationBuilder.DropTable("TempTransactions", null);
            migrationBuilder.DropTable("Bills", null);
            // Sale is dropped last, after its dependent detail and payment tables, so foreign keys
            // referencing it no longer block the drop.
            migrationBuilder.DropTable("Sale", null);
        }
    }
}
