using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore;

namespace VelviTor.Entity
{
    /// <summary>
    /// sale_id is the only key-like member here, and datastate is nullable, unlike in Bill and
    /// SalePaymentMethod.
    /// </summary>
    public class SaleDetails
    {
        public string sale_id { get; set; } = string.Empty;  // Primary key
        public int? datastate { get; set; }  // Key
    }
}
