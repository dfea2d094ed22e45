/*
 * Switches the Sale table's membership_birthday column between a nullable bigint and a nullable
 * nvarchar(max): Up turns it into text, Down turns it back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace VelviTor.Migrations
{
    /// <inheritdoc />
    public partial class UpdateSchema : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the storage type changes; the column stays nullable, so existing null values
            // carry over unchanged.
            migrationBuilder.AlterColumn<string>(
                name: "membership_birthday",
                table: "Sale",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(long),
                oldType: "bigint",
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Going back to bigint makes SQL Server convert every stored text value to a number,
            // so a non-numeric value stops the Down step.
            migrationBuilder.AlterColumn<long>(
                name: "membership_birthday",
                table: "Sale",
                type: "bigint",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);
        }
    }
}
