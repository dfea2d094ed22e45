using System;
using VelviTor.ApplicationDbContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace VelviTor.Migrations
{
    [DbContext(typeof(ApplicationDbContext.ApplicationDbContext))]
    [Migration("20261213123525_CustomerPhoneAsText")]
    partial class CustomerPhoneAsText
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.23")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("VelviTor.Entity.Bill", b =>
                {
                    b.Property<string>("sale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("origin_sale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("datastate")
                        .HasColumnType("int");

                    b.Property<int?>("InvoiceDate")
                        .HasColumnType("int");

                    b.Property<string>("InvoiceStatus")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("UpdatedBy")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime>("UpdatedDate")
                        .HasColumnType("datetime2");

                    b.Property<decimal?>("amount")
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal?>("amount_discount_detail")
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal?>("amount_discount_extra")
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal?>("amount_discount_price")
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal?>("amount_org")
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal?>("amount_service_charge")
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal?>("amount_vat")
                        .HasColumnType("decimal(18,2)");

                    b.Property<string>("brand_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<decimal?>("commission_amount")
                        .HasColumnType("decimal(18,2)");

                    b.Property<string>("company_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<decimal?>("coupon_amount")
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal?>("coupon_amount_paid")
                        .HasColumnType("decimal(18,2)");

                    b.Property<int?>("created_at")
                        .HasColumnType("int");

                    b.Property<int?>("fb_store_id")
                        .HasColumnType("int");

                    b.Property<decimal?>("partner_marketing_amount")
                        .HasColumnType("decimal(18,2)");

                    b.Property<string>("pos_type")
                        .HasColumnType("nvarchar(max)");

                    b.Property<decimal?>("ship_charge")
                        .HasColumnType("decimal(18,2)");

                    b.Property<string>("source_fb_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("store_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("tran_date")
                        .HasColumnType("int");

                    b.Property<int?>("updated_at")
                        .HasColumnType("int");

                    b.HasKey("sale_id", "origin_sale_id", "datastate");

                    b.ToTable("Bills");
                });

            modelBuilder.Entity("VelviTor.Entity.Sale", b =>
                {
                    b.Property<string>("sale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("origin_sale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("address_delivery")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("amount_point")
                        .HasColumnType("float");

                    b.Property<string>("area_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("card_info_code")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("commission_amount")
                        .HasColumnType("float");

                    b.Property<double?>("coupon_amount")
                        .HasColumnType("float");

                    b.Property<int?>("coupon_count")
                        .HasColumnType("int");

                    b.Property<string>("currency_type_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("customer_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<long?>("date_last")
                        .HasColumnType("bigint");

                    b.Property<string>("device_code")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("dinner_table_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("discount_extra")
                        .HasColumnType("float");

                    b.Property<double?>("exchange_rate")
                        .HasColumnType("float");

                    b.Property<string>("foodbook_order_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("get_amount")
                        .HasColumnType("float");

                    b.Property<int?>("hour_last")
                        .HasColumnType("int");

                    b.Property<int?>("is_temp")
                        .HasColumnType("int");

                    b.Property<string>("membership_birthday")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("membership_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("membership_id_new")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("membership_type_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("membership_voucher")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("minute_last")
                        .HasColumnType("int");

                    b.Property<string>("note")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("number_female")
                        .HasColumnType("int");

                    b.Property<int?>("number_male")
                        .HasColumnType("int");

                    b.Property<int?>("number_people")
                        .HasColumnType("int");

                    b.Property<double?>("partner_marketing_amount")
                        .HasColumnType("float");

                    b.Property<string>("payment_status")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("pos_id")
                        .HasColumnType("int");

                    b.Property<int?>("print_count")
                        .HasColumnType("int");

                    b.Property<double?>("return_amount")
                        .HasColumnType("float");

                    b.Property<string>("room_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("service_charge")
                        .HasColumnType("float");

                    b.Property<double?>("shift_charge")
                        .HasColumnType("float");

                    b.Property<string>("shift_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("source_fb_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("source_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("source_voucher_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("status")
                        .HasColumnType("int");

                    b.Property<string>("store_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("store_latitude")
                        .HasColumnType("float");

                    b.Property<double?>("store_longitude")
                        .HasColumnType("float");

                    b.Property<string>("store_name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<long?>("tran_date")
                        .HasColumnType("bigint");

                    b.Property<long?>("tran_date_orig")
                        .HasColumnType("bigint");

                    b.Property<string>("tran_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("tran_no")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("user_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("user_name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("vat")
                        .HasColumnType("float");

                    b.Property<string>("vat_bank_account")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("vat_bank_name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("vat_company_name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("vat_content")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("vat_customer_address")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("vat_customer_email")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("vat_customer_name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("vat_customer_phone")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("vat_payment_method")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("vat_tax_code")
                        .HasColumnType("nvarchar(max)");

                    b.Property<long?>("vat_tran_date")
                        .HasColumnType("bigint");

                    b.Property<string>("vat_tran_no")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("sale_id", "origin_sale_id");

                    b.ToTable("Sale");
                });

            modelBuilder.Entity("VelviTor.Entity.SaleDetails", b =>
                {
                    b.Property<string>("sale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("sale_detail_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("datastate")
                        .HasColumnType("int");

                    b.Property<int?>("Billdatastate")
                        .HasColumnType("int");

                    b.Property<string>("Billorigin_sale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("Billsale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int?>("InvoiceDate")
                        .HasColumnType("int");

                    b.Property<string>("InvoiceStatus")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("SaleType")
                        .HasColumnType("bit");

                    b.Property<double?>("amount")
                        .HasColumnType("float");

                    b.Property<double?>("amount_discount_extra")
                        .HasColumnType("float");

                    b.Property<double?>("amount_discount_on_price")
                        .HasColumnType("float");

                    b.Property<double?>("amount_point")
                        .HasColumnType("float");

                    b.Property<double?>("amount_service_charge")
                        .HasColumnType("float");

                    b.Property<double?>("commission_amount")
                        .HasColumnType("float");

                    b.Property<double?>("cost_price")
                        .HasColumnType("float");

                    b.Property<double?>("coupon_amount")
                        .HasColumnType("float");

                    b.Property<string>("description")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("discount")
                        .HasColumnType("float");

                    b.Property<double>("discount_amount")
                        .HasColumnType("float");

                    b.Property<double?>("distribute_discount_extra2")
                        .HasColumnType("float");

                    b.Property<long?>("end_date")
                        .HasColumnType("bigint");

                    b.Property<int?>("hour_end")
                        .HasColumnType("int");

                    b.Property<int?>("hour_start")
                        .HasColumnType("int");

                    b.Property<int?>("is_eat_with")
                        .HasColumnType("int");

                    b.Property<int?>("is_gift")
                        .HasColumnType("int");

                    b.Property<int?>("is_kit")
                        .HasColumnType("int");

                    b.Property<string>("item_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("item_id_mapping")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("minute_end")
                        .HasColumnType("int");

                    b.Property<int?>("minute_start")
                        .HasColumnType("int");

                    b.Property<string>("note")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("package_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("parent_item_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("partner_marketing_amount")
                        .HasColumnType("float");

                    b.Property<int?>("payment")
                        .HasColumnType("int");

                    b.Property<string>("payment_type")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("price_org")
                        .HasColumnType("float");

                    b.Property<double?>("price_sale")
                        .HasColumnType("float");

                    b.Property<string>("promotion_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("promotion_name")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("quantity")
                        .HasColumnType("int");

                    b.Property<long?>("sale_date")
                        .HasColumnType("bigint");

                    b.Property<string>("shift_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("ship_charge")
                        .HasColumnType("float");

                    b.Property<string>("source_fb_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("tax")
                        .HasColumnType("float");

                    b.Property<double?>("tax_amount")
                        .HasColumnType("float");

                    b.Property<string>("tran_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("unit_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("user_id")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("sale_id", "sale_detail_id", "datastate");

                    b.HasIndex("Billsale_id", "Billorigin_sale_id", "Billdatastate");

                    b.ToTable("SaleDetails");
                });

            modelBuilder.Entity("VelviTor.Entity.SalePaymentMethod", b =>
                {
                    b.Property<string>("sale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("payment_method_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("datastate")
                        .HasColumnType("int");

                    b.Property<int?>("Billdatastate")
                        .HasColumnType("int");

                    b.Property<string>("Billorigin_sale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("Billsale_id")
                        .HasColumnType("nvarchar(450)");

                    b.Property<double?>("amount")
                        .HasColumnType("float");

                    b.Property<double?>("amount_orig")
                        .HasColumnType("float");

                    b.Property<double?>("amount_orig_get")
                        .HasColumnType("float");

                    b.Property<double?>("amount_orig_return")
                        .HasColumnType("float");

                    b.Property<string>("currency_type_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("currency_type_id_return")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double?>("exchange_rate")
                        .HasColumnType("float");

                    b.Property<double?>("exchange_rate_return")
                        .HasColumnType("float");

                    b.Property<string>("sale_payment_method_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("shift_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("source_fb_id")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("trace_no")
                        .HasColumnType("nvarchar(max)");

                    b.Property<long?>("tran_date")
                        .HasColumnType("bigint");

                    b.Property<int?>("tran_hour")
                        .HasColumnType("int");

                    b.Property<int?>("tran_minute")
                        .HasColumnType("int");

                    b.Property<string>("user_id")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("sale_id", "payment_method_id", "datastate");

                    b.HasIndex("Billsale_id", "Billorigin_sale_id", "Billdatastate");

                    b.ToTable("SalePaymentMethods");
                });

            modelBuilder.Entity("VelviTor.Entity.TempTransaction", b =>
                {
                    b.Property<string>("sale_id")
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("sale_id");

                    b.ToTable("TempTransactions");
                });

            modelBuilder.Entity("VelviTor.Entity.Bill", b =>
                {
                    b.HasOne("VelviTor.Entity.Sale", "sale")
                        .WithMany()
                        .HasForeignKey("sale_id", "origin_sale_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("sale");
                });

            modelBuilder.Entity("VelviTor.Entity.SaleDetails", b =>
                {
                    b.HasOne("VelviTor.Entity.Bill", null)
                        .WithMany("sale_detail")
                        .HasForeignKey("Billsale_id", "Billorigin_sale_id", "Billdatastate");
                });

            modelBuilder.Entity("VelviTor.Entity.SalePaymentMethod", b =>
                {
                    b.HasOne("VelviTor.Entity.Bill", null)
                        .WithMany("sale_payment_method")
                        .HasForeignKey("Billsale_id", "Billorigin_sale_id", "Billdatastate");
                });

            modelBuilder.Entity("VelviTor.Entity.Bill", b =>
                {
                    b.Navigation("sale_detail");

                    b.Navigation("sale_payment_method");
                });
#pragma warning restore 612, 618
        }
    }
}
