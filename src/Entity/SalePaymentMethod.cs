/*
 * Defines one payment on a sale, with amounts in both plain and original-currency form. Separate
 * currency and exchange-rate fields cover the return side. Its transaction time is split into
 * date, hour and minute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore;

namespace VelviTor.Entity
{
    /// <summary>
    /// Rows are keyed by sale_id, payment_method_id and datastate together, so a sale holds one
    /// row per payment method and datastate.
    /// </summary>
    [PrimaryKey("sale_id", "payment_method_id", "datastate")]
    public class SalePaymentMethod
    {
        public string sale_id { get; set; } = string.Empty;  // Primary key
        public string payment_method_id { get; set; } = string.Empty;  // Key
        /// <summary>
        /// This is non-nullable here, unlike in SaleDetails, so it defaults to 0 when not set.
        /// </summary>
        public int datastate { get; set; }  // Key
        /// <summary>
        /// Not part of the key, so two rows may share this value as long as payment_method_id or
        /// datastate differ.
        /// </summary>
        public string sale_payment_method_id { get; set; } = string.Empty;
        public double? amount { get; set; }
        public double? amount_orig { get; set; }
        public double? amount_orig_get { get; set; }
        public double? amount_orig_return { get; set; }
        public string currency_type_id { get; set; } = string.Empty;
        public string currency_type_id_return { get; set; } = string.Empty;
        public double? exchange_rate { get; set; }
        public double? exchange_rate_return { get; set; }
        public string trace_no { get; set; } = string.Empty;
        public long? tran_date { get; set; }
        public int? tran_hour { get; set; }
        public int? tran_minute { get; set; }
        public string shift_id { get; set; } = string.Empty;
        public string source_fb_id { get; set; } = string.Empty;
        public string user_id { get; set; } = string.Empty;
    }
}
