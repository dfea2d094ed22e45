using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore;

namespace VelviTor.Entity
{
    /// <summary>
    /// The key names payment_method_id, which must exist as a property or column for the model to
    /// build.
    /// </summary>
    [PrimaryKey("sale_id", "payment_method_id", "datastate")]
    public class SalePaymentMethod
    {
        public string sale_id { get; set; } = string.Empty;  // Primary key
        public int datastate { get; set; }  // Key
    }
}
