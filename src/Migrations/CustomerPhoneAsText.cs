using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace VelviTor.Migrations
{
    /// <inheritdoc />
    public partial class CustomerPhoneAsText : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing int values become their decimal digits as text and nulls stay null; a
            // leading zero that the int already dropped does not come back.
            migrationBuilder.AlterColumn<string>(
                name: "vat_customer_phone",
                table: "Sale",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // SQL Server rejects this ALTER if any row holds text that will not convert to int, so
            // rollback works only while every value is a number that fits or null.
            migrationBuilder.AlterColumn<int>(
                name: "vat_customer_phone",
                table: "Sale",
                type: "int",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);
        }
    }
}
