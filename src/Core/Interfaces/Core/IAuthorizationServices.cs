/*
 * Contract for issuing a new owner key and checking a presented one, each reporting success as a
 * bool.
 */
namespace Core.Interfaces.Core
{
    public interface IAuthorizationServices
    {
        Task<bool> GenerateNewKey();
        Task<bool> Authorize(string key);
    }
}
