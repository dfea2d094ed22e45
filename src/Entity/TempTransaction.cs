/*
 * A table holding only sale_ids, each at most once as the primary key.
 */
using System.ComponentModel.DataAnnotations;

namespace VelviTor.Entity
{
    public class TempTransaction
    {
        [Key]
        public string sale_id { get; set; } = string.Empty;
    }
}
