/*
 * Defines the Bill entity, stored under a three-part key of sale_id, origin_sale_id and datastate,
 * so one sale_id and origin_sale_id pair can hold several rows that differ only in datastate. It
 * keeps decimal totals next to a Sale, its detail lines and its payment methods, plus status
 * fields that take defaults when the object is built.
 */
using System.ComponentModel.DataAnnotations;

using Microsoft.EntityFrameworkCore;

namespace VelviTor.Entity
{
    [PrimaryKey("sale_id", "origin_sale_id", "datastate")]
    public class Bill
    {
        public int datastate { get; set; }  // Key

        public string origin_sale_id      // 👈 Can't be null
        {
            get => _originSaleId;
            // Null is turned into an empty string because this property is part of the key, and a
            // key column cannot hold null.
            set => _originSaleId = value ?? string.Empty;
        }
        public string sale_id { get; set; } = string.Empty;  // Primary key
        public int? tran_date { get; set; }
        /// <summary>
        /// Amounts here are decimal?, while Sale and its child types use double?, so copying values
        /// across needs an explicit cast.
        /// </summary>
        public decimal? amount_org { get; set; }
        public decimal? amount { get; set; }
        public decimal? amount_discount_price { get; set; }
        public decimal? amount_discount_detail { get; set; }
        public decimal? amount_discount_extra { get; set; }
        public decimal? amount_service_charge { get; set; }
        public decimal? amount_vat { get; set; }
        public decimal? coupon_amount { get; set; }
        public decimal? coupon_amount_paid { get; set; }
        public decimal? ship_charge { get; set; }
        public decimal? commission_amount { get; set; }
        public decimal? partner_marketing_amount { get; set; }
        public int? fb_store_id { get; set; }
        public int? created_at { get; set; }
        public int? updated_at { get; set; }
        public string source_fb_id { get; set; } = string.Empty;
        public string pos_type { get; set; } = string.Empty;
        public string store_id { get; set; } = string.Empty;
        public string brand_id { get; set; } = string.Empty;
        public string company_id { get; set; } = string.Empty;
        public int? InvoiceDate { get; set; }
        [Required]
        public string UpdatedBy { get; set; } = "API";
        /// <summary>
        /// Set from local time, not UTC, at the moment the object is constructed.
        /// </summary>
        public DateTime UpdatedDate { get; set; } = DateTime.Now;
        [Required]
        public string InvoiceStatus { get; set; } = "New";
        private string _originSaleId = string.Empty;

        /// <summary>
        /// Starts as a fresh Sale and empty lists, so these are never null on a newly built Bill.
        /// </summary>
        public Sale sale { get; set; } = new Sale();
        public List<SaleDetails> sale_detail { get; set; } = [];
        public List<SalePaymentMethod> sale_payment_method { get; set; } = [];
    }
}
