/*
 * Storage contract for owner keys: add one, or test whether one exists.
 */
namespace Core.Interfaces.Database
{
    public interface IAuthRepo
    {
        Task<bool> AddKey(string key);
        Task<bool> KeyExists(string key);
    }
}
