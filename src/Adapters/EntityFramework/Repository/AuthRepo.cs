/*
 * Stores owner keys and checks a presented key by exact string match against the AuthKeys table.
 */
using Core.Interfaces.Database;
using Core.Models;
using Microsoft.EntityFrameworkCore;

namespace Adapters.EntityFramework.Repository
{
    public class AuthRepo(MainContext context) : IAuthRepo
    {
        public async Task<bool> AddKey(string key)
        {
            context.AuthKeys.Add(new AuthModel { Key = key });
            // SaveChangesAsync returns the number of rows written, so true means the key row was
            // inserted.
            return await context.SaveChangesAsync() > 0;
        }

        /// <summary>
        /// Any stored row with an identical key authorizes, so duplicate rows make no difference.
        /// </summary>
        public async Task<bool> KeyExists(string key) => await context.AuthKeys.AnyAsync(a => a.Key == key);
    }
}
