/*
 * Creates the initial SQL Server schema for sales. It builds a Sale header table, a standalone
 * TempTransactions table, and Bills rows keyed per sale and datastate. SaleDetails and
 * SalePaymentMethods rows then point at a Bills row. Up runs as one ordered sequence: each table
 * is created before any table whose foreign key names it, and the two indexes come last because
 * the columns they name must already exist. Bills joins to Sale on the pair sale_id and
 * origin_sale_id, while the detail and payment tables join to Bills only through their nullable
 * Bill-prefixed column triple, never through their own sale_id.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace VelviTor.Migrations
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Sale first, then the tables whose foreign keys reference it, Bills, then the detail
            // and payment tables that reference Bills. Columns that a foreign key joins take
            // nvarchar(20) on both sides, as SQL Server requires one type there.
            migrationBuilder.CreateTable(
                name: "Sale",
                columns: table => new
                {
                    sale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    origin_sale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    address_delivery = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    amount_point = table.Column<double>(type: "float", nullable: true),
                    area_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    card_info_code = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    commission_amount = table.Column<double>(type: "float", nullable: true),
                    coupon_amount = table.Column<double>(type: "float", nullable: true),
                    coupon_count = table.Column<int>(type: "int", nullable: true),
                    currency_type_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    customer_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    date_last = table.Column<long>(type: "bigint", nullable: true),
                    device_code = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    dinner_table_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    discount_extra = table.Column<double>(type: "float", nullable: true),
                    exchange_rate = table.Column<double>(type: "float", nullable: true),
                    foodbook_order_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    get_amount = table.Column<double>(type: "float", nullable: true),
                    hour_last = table.Column<int>(type: "int", nullable: true),
                    is_temp = table.Column<int>(type: "int", nullable: true),
                    membership_birthday = table.Column<long>(type: "bigint", nullable: true),
                    membership_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    membership_id_new = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    membership_type_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    membership_voucher = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    minute_last = table.Column<int>(type: "int", nullable: true),
                    note = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    number_female = table.Column<int>(type: "int", nullable: true),
                    number_male = table.Column<int>(type: "int", nullable: true),
                    number_people = table.Column<int>(type: "int", nullable: true),
                    partner_marketing_amount = table.Column<double>(type: "float", nullable: true),
                    payment_status = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    pos_id = table.Column<int>(type: "int", nullable: true),
                    print_count = table.Column<int>(type: "int", nullable: true),
                    return_amount = table.Column<double>(type: "float", nullable: true),
                    room_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    service_charge = table.Column<double>(type: "float", nullable: true),
                    shift_charge = table.Column<double>(type: "float", nullable: true),
                    shift_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    source_fb_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    source_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    source_voucher_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    status = table.Column<int>(type: "int", nullable: true),
                    store_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    store_latitude = table.Column<double>(type: "float", nullable: true),
                    store_longitude = table.Column<double>(type: "float", nullable: true),
                    store_name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    tran_date = table.Column<long>(type: "bigint", nullable: true),
                    tran_date_orig = table.Column<long>(type: "bigint", nullable: true),
                    tran_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    tran_no = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    user_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    user_name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat = table.Column<double>(type: "float", nullable: true),
                    vat_bank_account = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat_bank_name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat_company_name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat_content = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat_customer_address = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat_customer_email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat_customer_name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat_customer_phone = table.Column<int>(type: "int", nullable: true),
                    vat_payment_method = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat_tax_code = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    vat_tran_date = table.Column<long>(type: "bigint", nullable: true),
                    vat_tran_no = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    // The constraints lambda hands the table builder to ConfigureSaleKey rather
                    // than declaring a key here. The Bills foreign key below names sale_id and
                    // origin_sale_id as principal columns, so SQL Server accepts it only if Sale
                    // has a primary key or unique constraint on exactly those two columns. If this
                    // call keys Sale on anything else, the Bills step fails. Both columns are
                    // non-null nvarchar(20), so neither part of such a key can be null or longer
                    // than 20 characters.
                    new ConstraintBuilders().ConfigureSaleKey(table);
                });

            // TempTransactions has no foreign key to Sale or to any other table. Its rows
            // therefore need not match a sale, deleting a Sale leaves them in place, and its
            // position in this sequence has no ordering need. Its sale_id is nvarchar(450) rather
            // than the nvarchar(20) Sale uses, so it can hold ids longer than any Sale row could
            // store.
            migrationBuilder.CreateTable(
                name: "TempTransactions",
                columns: table => new
                {
                    sale_id = table.Column<string>(type: "nvarchar(450)", nullable: false)
                },
                constraints: table =>
                {
                    // The single-column key lets each sale_id appear at most once, so inserting
                    // the same id twice is rejected. The 450-character width keeps the key within
                    // SQL Server's 900-byte index key limit, since each nvarchar character takes
                    // two bytes: 450 × 2 = 900.
                    table.PrimaryKey("PK_TempTransactions", x => x.sale_id);
                });

            // Bills repeats the Sale id pair and adds datastate plus audit columns. Its money
            // columns are decimal(18,2), holding at most 16 digits before the point and 2 after,
            // while the matching Sale and SaleDetails columns are float. tran_date is int here but
            // bigint in Sale, so a Sale value beyond the int range of about ±2.1 billion has no
            // direct fit. InvoiceStatus, UpdatedBy and UpdatedDate are non-null, so every insert
            // must supply them. The nvarchar(max) columns, such as store_id, cannot serve as index
            // key columns in SQL Server without a type change.
            migrationBuilder.CreateTable(
                name: "Bills",
                columns: table => new
                {
                    sale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    origin_sale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    datastate = table.Column<int>(type: "int", nullable: false),
                    InvoiceDate = table.Column<int>(type: "int", nullable: true),
                    InvoiceStatus = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedBy = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    amount = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    amount_discount_detail = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    amount_discount_extra = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    amount_discount_price = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    amount_org = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    amount_service_charge = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    amount_vat = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    brand_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    commission_amount = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    company_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    coupon_amount = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    coupon_amount_paid = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    created_at = table.Column<int>(type: "int", nullable: true),
                    fb_store_id = table.Column<int>(type: "int", nullable: true),
                    partner_marketing_amount = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    pos_type = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ship_charge = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    source_fb_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    store_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    tran_date = table.Column<int>(type: "int", nullable: true),
                    updated_at = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The key extends the Sale pair with datastate, so one Sale can own several
                    // Bills rows that differ only in datastate. For example, (S1, O1, 0) and (S1,
                    // O1, 1) can coexist, but a second row with the same three values is rejected.
                    // This column order is the order the detail and payment foreign keys list as
                    // principal columns.
                    table.PrimaryKey("PK_Bills", x => new { x.sale_id, x.origin_sale_id, x.datastate });
                    // Cascade means deleting a Sale row also deletes every Bills row sharing its
                    // sale_id and origin_sale_id, in the same statement. The cascade stops at
                    // Bills, because the detail and payment foreign keys below use NoAction. If
                    // any affected Bills row is still referenced by SaleDetails or
                    // SalePaymentMethods, SQL Server rejects the whole Sale delete and nothing is
                    // removed.
                    table.ForeignKey(
                        name: "FK_Bills_Sale_sale_id_origin_sale_id",
                        columns: x => new { x.sale_id, x.origin_sale_id },
                        principalTable: "Sale",
                        principalColumns: new[] { "sale_id", "origin_sale_id" },
                        onDelete: ReferentialAction.Cascade);
                });

            // SaleDetails keeps its own sale_id as nvarchar(450), and no constraint ties it to
            // Sale or Bills. Its only link to a bill is the Billsale_id, Billorigin_sale_id and
            // Billdatastate columns. Those must stay nvarchar(20), nvarchar(20) and int to match
            // the Bills key, and nothing forces sale_id and Billsale_id to hold the same value.
            // Unlike the other amounts, SaleType, InvoiceStatus and discount_amount are non-null,
            // so inserts must supply them.
            migrationBuilder.CreateTable(
                name: "SaleDetails",
                columns: table => new
                {
                    sale_id = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    sale_detail_id = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    datastate = table.Column<int>(type: "int", nullable: false),
                    Billsale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Billorigin_sale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Billdatastate = table.Column<int>(type: "int", nullable: true),
                    InvoiceDate = table.Column<int>(type: "int", nullable: true),
                    InvoiceStatus = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    SaleType = table.Column<bool>(type: "bit", nullable: false),
                    amount = table.Column<double>(type: "float", nullable: true),
                    amount_discount_extra = table.Column<double>(type: "float", nullable: true),
                    amount_discount_on_price = table.Column<double>(type: "float", nullable: true),
                    amount_point = table.Column<double>(type: "float", nullable: true),
                    amount_service_charge = table.Column<double>(type: "float", nullable: true),
                    commission_amount = table.Column<double>(type: "float", nullable: true),
                    cost_price = table.Column<double>(type: "float", nullable: true),
                    coupon_amount = table.Column<double>(type: "float", nullable: true),
                    description = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    discount = table.Column<double>(type: "float", nullable: true),
                    discount_amount = table.Column<double>(type: "float", nullable: false),
                    distribute_discount_extra2 = table.Column<double>(type: "float", nullable: true),
                    end_date = table.Column<long>(type: "bigint", nullable: true),
                    hour_end = table.Column<int>(type: "int", nullable: true),
                    hour_start = table.Column<int>(type: "int", nullable: true),
                    is_eat_with = table.Column<int>(type: "int", nullable: true),
                    is_gift = table.Column<int>(type: "int", nullable: true),
                    is_kit = table.Column<int>(type: "int", nullable: true),
                    item_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    item_id_mapping = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    minute_end = table.Column<int>(type: "int", nullable: true),
                    minute_start = table.Column<int>(type: "int", nullable: true),
                    note = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    package_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    parent_item_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    partner_marketing_amount = table.Column<double>(type: "float", nullable: true),
                    payment = table.Column<int>(type: "int", nullable: true),
                    payment_type = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    price_org = table.Column<double>(type: "float", nullable: true),
                    price_sale = table.Column<double>(type: "float", nullable: true),
                    promotion_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    promotion_name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    quantity = table.Column<int>(type: "int", nullable: true),
                    sale_date = table.Column<long>(type: "bigint", nullable: true),
                    shift_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ship_charge = table.Column<double>(type: "float", nullable: true),
                    source_fb_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    tax = table.Column<double>(type: "float", nullable: true),
                    tax_amount = table.Column<double>(type: "float", nullable: true),
                    tran_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    unit_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    user_id = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    // Each detail row is unique per sale_id, sale_detail_id and datastate, so the
                    // same detail id can exist once for each datastate of a sale. A second insert
                    // with an identical triple is rejected.
                    table.PrimaryKey("PK_SaleDetails", x => new { x.sale_id, x.sale_detail_id, x.datastate });
                    // All three foreign key columns are nullable, and SQL Server checks a
                    // composite foreign key only when every column in it is non-null. A detail
                    // with any Bill column null therefore belongs to no bill and is never
                    // validated. Once all three are set, they must match an existing Bills row.
                    // NoAction means deleting or changing the key of a Bills row that details
                    // still point at fails, rather than clearing or deleting those details.
                    table.ForeignKey(
                        name: "FK_SaleDetails_Bills_Billsale_id_Billorigin_sale_id_Billdatastate",
                        columns: x => new { x.Billsale_id, x.Billorigin_sale_id, x.Billdatastate },
                        principalTable: "Bills",
                        principalColumns: new[] { "sale_id", "origin_sale_id", "datastate" },
                        onDelete: ReferentialAction.NoAction);
                });

            // SalePaymentMethods stores its own sale_id and payment_method_id as nvarchar(20), but
            // as in SaleDetails, only the three Bill-prefixed columns join to Bills.
            // sale_payment_method_id is a plain nullable column and takes no part in the key. The
            // amounts and exchange rates are float, unlike the decimal amounts in Bills.
            migrationBuilder.CreateTable(
                name: "SalePaymentMethods",
                columns: table => new
                {
                    sale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    payment_method_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    datastate = table.Column<int>(type: "int", nullable: false),
                    Billsale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Billorigin_sale_id = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Billdatastate = table.Column<int>(type: "int", nullable: true),
                    amount = table.Column<double>(type: "float", nullable: true),
                    amount_orig = table.Column<double>(type: "float", nullable: true),
                    amount_orig_get = table.Column<double>(type: "float", nullable: true),
                    amount_orig_return = table.Column<double>(type: "float", nullable: true),
                    currency_type_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    currency_type_id_return = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    exchange_rate = table.Column<double>(type: "float", nullable: true),
                    exchange_rate_return = table.Column<double>(type: "float", nullable: true),
                    sale_payment_method_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    shift_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    source_fb_id = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    trace_no = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    tran_date = table.Column<long>(type: "bigint", nullable: true),
                    tran_hour = table.Column<int>(type: "int", nullable: true),
                    tran_minute = table.Column<int>(type: "int", nullable: true),
                    user_id = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    // The key allows one row per payment method for each sale and datastate. Two
                    // payments with the same method on the same sale and datastate collide: for
                    // example, a second (S1, CASH, 0) insert is rejected.
                    table.PrimaryKey("PK_SalePaymentMethods", x => new { x.sale_id, x.payment_method_id, x.datastate });
                    // This is the same nullable, NoAction link as the SaleDetails foreign key. A
                    // payment row with any Bill column null goes unchecked. A Bills row still
                    // referenced here cannot be deleted, whether directly or through the cascade
                    // from Sale.
                    table.ForeignKey(
                        name: "FK_SalePaymentMethods_Bills_Billsale_id_Billorigin_sale_id_Billdatastate",
                        columns: x => new { x.Billsale_id, x.Billorigin_sale_id, x.Billdatastate },
                        principalTable: "Bills",
                        principalColumns: new[] { "sale_id", "origin_sale_id", "datastate" },
                        onDelete: ReferentialAction.NoAction);
                });

            // SQL Server does not index foreign key columns on its own. This index uses the same
            // column order as the foreign key, so it serves lookups of a bill's details. It also
            // serves the check SQL Server runs against SaleDetails whenever a Bills row is deleted
            // or its key changes, which would otherwise scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_SaleDetails_Billsale_id_Billorigin_sale_id_Billdatastate",
                table: "SaleDetails",
                columns: new[] { "Billsale_id", "Billorigin_sale_id", "Billdatastate" });

            // This index serves the same purpose for payments. Without it, deleting a Bills row,
            // directly or through the Sale cascade, would scan SalePaymentMethods to find
            // referencing rows. It is created after the table so that the three columns it names
            // exist.
            migrationBuilder.CreateIndex(
                name: "IX_SalePaymentMethods_Billsale_id_Billorigin_sale_id_Billdatastate",
                table: "SalePaymentMethods",
                columns: new[] { "Billsale_id", "Billorigin_sale_id", "Billdatastate" });
        }
    }
}
