/*
 * Gives EF Core one set per entity type; by convention each table takes its set's property name,
 * so sales land in a table named Sale.
 */
using Microsoft.EntityFrameworkCore;

using VelviTor.Entity;

namespace VelviTor.ApplicationDbContext
{
    public class ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : DbContext(options)
    {
        public DbSet<Bill> Bills { get; set; }
        public DbSet<Sale> Sale { get; set; }
        public DbSet<SaleDetails> SaleDetails { get; set; }
        public DbSet<SalePaymentMethod> SalePaymentMethods { get; set; }
        public DbSet<TempTransaction> TempTransactions { get; set; }
    }
}
