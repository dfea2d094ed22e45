/*
 * Declares one async method that takes an entity name and returns a bool.
 */
namespace VelviTor.Services
{
    public interface IDynamicTableService
    {
        Task<bool> EnsureTablesExistAsync(string entity);
    }
}
