/*
 * Defines one line of a sale, stored as one row per sale_id, sale_detail_id and datastate, and
 * carrying no origin_sale_id, unlike Bill and Sale. Each line holds item references, quantity and
 * prices. It also holds per-line discount, charge, tax and commission amounts as double?. Its
 * start and end times are split into date, hour and minute fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore;

namespace VelviTor.Entity
{
    /// <summary>
    /// Rows are keyed by sale_id, sale_detail_id and datastate together; datastate is nullable
    /// here, unlike in Bill and SalePaymentMethod, but as a key part its column is still NOT NULL.
    /// </summary>
    [PrimaryKey("sale_id", "sale_detail_id", "datastate")]
    public class SaleDetails
    {
        public string sale_id { get; set; } = string.Empty;  // Primary key
        public string sale_detail_id { get; set; } = string.Empty;  // Key
        public int? datastate { get; set; }  // Key
        public string item_id { get; set; } = string.Empty;
        public string item_id_mapping { get; set; } = string.Empty;
        public string parent_item_id { get; set; } = string.Empty;
        public string package_id { get; set; } = string.Empty;
        public string unit_id { get; set; } = string.Empty;
        public string description { get; set; } = string.Empty;
        public string note { get; set; } = string.Empty;
        /// <summary>
        /// quantity is an int?, so fractional quantities cannot be stored.
        /// </summary>
        public int? quantity { get; set; }
        public double? price_org { get; set; }
        public double? price_sale { get; set; }
        public double? cost_price { get; set; }
        public double? amount { get; set; }
        public double? discount { get; set; }
        /// <summary>
        /// Unlike its neighbours, discount_amount is a plain double, so it starts at 0 and its
        /// column cannot be NULL.
        /// </summary>
        public double discount_amount { get; set; }
        public double? amount_discount_on_price { get; set; }
        public double? amount_discount_extra { get; set; }
        public double? distribute_discount_extra2 { get; set; }
        public double? amount_point { get; set; }
        public double? amount_service_charge { get; set; }
        public double? commission_amount { get; set; }
        public double? coupon_amount { get; set; }
        public double? partner_marketing_amount { get; set; }
        public double? ship_charge { get; set; }
        public double? tax { get; set; }
        public double? tax_amount { get; set; }
        public int? payment { get; set; }
        public string payment_type { get; set; } = string.Empty;
        public string promotion_id { get; set; } = string.Empty;
        public string promotion_name { get; set; } = string.Empty;
        public int? is_eat_with { get; set; }
        public int? is_gift { get; set; }
        public int? is_kit { get; set; }
        /// <summary>
        /// sale_date and end_date are long? while the hour and minute fields are int?, so a full
        /// start or end time needs both combined.
        /// </summary>
        public long? sale_date { get; set; }
        public long? end_date { get; set; }
        public int? hour_start { get; set; }
        public int? minute_start { get; set; }
        public int? hour_end { get; set; }
        public int? minute_end { get; set; }
        public string shift_id { get; set; } = string.Empty;
        public string source_fb_id { get; set; } = string.Empty;
        public string tran_id { get; set; } = string.Empty;
        public string user_id { get; set; } = string.Empty;
        /// <summary>
        /// This is a non-nullable bool, so it defaults to false and is always stored.
        /// </summary>
        public bool SaleType { get; set; }
        public int? InvoiceDate { get; set; }
        [Required]
        public string InvoiceStatus { get; set; } = "New";
    }
}
