/*
 * Issues owner keys by storing a random key and mailing it, and authorizes a key by looking it up.
 */
using Core.Interfaces.Core;
using Core.Interfaces.Database;

namespace Core.Services
{
    public class AuthorizationServices(IAuthRepo authRepo, EmailServices emailServices) : IAuthorizationServices
    {
        public async Task<bool> GenerateNewKey()
        {
            // The "N" format gives 32 hex digits with no hyphens.
            string key = Guid.NewGuid().ToString("N");
            // Short-circuits, so mail is sent only if the key was stored. A failed send still
            // leaves the key stored but reports false.
            return await authRepo.AddKey(key) && await emailServices.SendEmail("New owner key", key);
        }

        public Task<bool> Authorize(string key) => authRepo.KeyExists(key);
    }
}
