/*
 * Defines the Sale entity, one row per sale_id and origin_sale_id pair. It holds the header data
 * of a sale: amounts as double?, dates as long?, separate hour and minute fields, and many
 * descriptive strings. The nested store address is carried on the object but is not stored in the
 * table.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore;

namespace VelviTor.Entity
{
    /// <summary>
    /// Unlike Bill, the key has no datastate part, so each sale_id and origin_sale_id pair maps to
    /// exactly one row.
    /// </summary>
    [PrimaryKey("sale_id", "origin_sale_id")]
    public class Sale
    {
        public string origin_sale_id      // 👈 Can't be null
        {
            get => _originSaleId;
            // Null becomes an empty string because this property is a key column, which cannot be
            // null.
            set => _originSaleId = value ?? string.Empty;
        }
        private string _originSaleId = string.Empty;
        public string sale_id { get; set; } = string.Empty;  // Primary key
        public double? vat { get; set; }
        /// <summary>
        /// Most strings here start as empty strings, so a new Sale writes empty text rather than
        /// NULL unless null is assigned.
        /// </summary>
        public string note { get; set; } = string.Empty;
        public int? pos_id { get; set; }
        public int? status { get; set; }
        public int? is_temp { get; set; }
        /// <summary>
        /// date_last, hour_last and minute_last are stored separately, so any code that needs one
        /// point in time must combine them.
        /// </summary>
        public long? date_last { get; set; }
        public int? hour_last { get; set; }
        /// <summary>
        /// This is long? here, while Bill.tran_date is int?, so a value above int.MaxValue cannot
        /// fit into a Bill.
        /// </summary>
        public long? tran_date { get; set; }
        public double? get_amount { get; set; }
        public string area_id { get; set; } = string.Empty;
        public int? minute_last { get; set; }
        public string room_id { get; set; } = string.Empty;
        public string tran_id { get; set; } = string.Empty;
        public string tran_no { get; set; } = string.Empty;
        public string user_id { get; set; } = string.Empty;
        public int? number_male { get; set; }
        public int? print_count { get; set; }
        public string shift_id { get; set; } = string.Empty;
        public double? amount_point { get; set; }
        public string store_id { get; set; } = string.Empty;
        public int? coupon_count { get; set; }
        public string source_id { get; set; } = string.Empty;
        public string user_name { get; set; } = string.Empty;
        public double? shift_charge { get; set; }
        public double? coupon_amount { get; set; }
        public string store_name { get; set; } = string.Empty;
        public double? exchange_rate { get; set; }
        public int? number_female { get; set; }
        public string customer_id { get; set; } = string.Empty;
        public string device_code { get; set; } = string.Empty;
        public string vat_content { get; set; } = string.Empty;
        public double? return_amount { get; set; }
        public int? number_people { get; set; }
        public string vat_tran_no { get; set; } = string.Empty;
        public string source_fb_id { get; set; } = string.Empty;
        public string vat_tax_code { get; set; } = string.Empty;
        public string membership_id { get; set; } = string.Empty;
        public string vat_bank_name { get; set; } = string.Empty;
        public string card_info_code { get; set; } = string.Empty;
        public string payment_status { get; set; } = string.Empty;
        /// <summary>
        /// StoreAddress is marked NotMapped, so EF Core leaves this property out of the table and
        /// it exists only on the in-memory object.
        /// </summary>
        public StoreAddress? store_address { get; set; }
        public string dinner_table_id { get; set; } = string.Empty;
        public long? vat_tran_date { get; set; }
        public string address_delivery { get; set; } = string.Empty;
        public string currency_type_id { get; set; } = string.Empty;
        public string vat_bank_account { get; set; } = string.Empty;
        public string vat_company_name { get; set; } = string.Empty;
        public string foodbook_order_id { get; set; } = string.Empty;
        public string membership_id_new { get; set; } = string.Empty;
        public double? discount_extra { get; set; }
        public string source_voucher_id { get; set; } = string.Empty;
        public double? service_charge { get; set; }
        /// <summary>
        /// Latitude and longitude are separate nullable doubles, so either can be set without the
        /// other.
        /// </summary>
        public double? store_latitude { get; set; }
        public string vat_customer_name { get; set; } = string.Empty;
        public long? tran_date_orig { get; set; }
        public double? store_longitude { get; set; }
        public double? commission_amount { get; set; }
        public string membership_type_id { get; set; } = string.Empty;
        public string membership_voucher { get; set; } = string.Empty;
        public string vat_customer_email { get; set; } = string.Empty;
        public string vat_payment_method { get; set; } = string.Empty;
        public string vat_customer_phone { get; set; }
        public string vat_customer_address { get; set; } = string.Empty;
        /// <summary>
        /// Like vat_customer_phone and unlike the other strings, this one has no default and may be null.
        /// </summary>
        public string membership_birthday { get; set; }
        public double? partner_marketing_amount { get; set; }
    }
}
