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
            migrationBuilder.DropTable("SaleDetails");
            migrationBuilder.DropTable("SalePaymentMethods");
            migrationBuilder.DropTable("TempTransactions");
            migrationBuilder.DropTable("Bills");
            // Sale is dropped last, after Bills, whose foreign key references it, so no foreign key
            // blocks the drop.
            migrationBuilder.DropTable("Sale");
        }
    }
}
