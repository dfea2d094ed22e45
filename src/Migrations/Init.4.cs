using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace VelviTor.Migrations
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates only the link table, so the "Bills" table must already exist, with a key on
            // sale_id, origin_sale_id and datastate, before this runs.
            migrationBuilder.CreateTable(
                name: "SalePaymentMethods",
                columns: table => new
                {
                    sale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    payment_method_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    datastate = table.Column<int>(type: "int", nullable: false),
                    Billsale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Billorigin_sale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Billdatastate = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // datastate is part of the key, so the same sale and payment method can appear
                    // once per data state.
                    table.PrimaryKey("PK_SalePaymentMethods", x => new { x.sale_id, x.payment_method_id, x.datastate });
                    // The three Bill columns are nullable, so a row may have no bill. NoAction
                    // means deleting a referenced bill fails until its rows here are removed or
                    // unlinked.
                    table.ForeignKey(
                        name: "FK_SalePaymentMethods_Bills_Billsale_id_Billorigin_sale_id_Billdatastate",
                        columns: x => new { x.Billsale_id, x.Billorigin_sale_id, x.Billdatastate },
                        principalTable: "Bills",
                        principalColumns: new[] { "sale_id", "origin_sale_id", "datastate" },
                        onDelete: ReferentialAction.NoAction);
                });
        }
    }
}
