/*
 * Holds one optional address string; NotMapped keeps EF Core from storing it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace VelviTor.Entity
{
    [NotMapped]
    public class StoreAddress
    {
        public string? address { get; set; }
    }
}
