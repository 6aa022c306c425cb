/*
 * Stores free-text ideas and lets them be added, listed and deleted by id.
 */
using Core.Models;
using Microsoft.EntityFrameworkCore;

namespace Adapters.EntityFramework.Repository
{
    public class IdeaRepo(MainContext context)
    {
        public async Task<IdeaModel?> AddIdeaToDB(IdeaModel idea)
        {
            context.Ideas.Add(idea);
            await context.SaveChangesAsync();
            return idea;
        }

        public async Task<List<IdeaModel>?> GetAllIdeasFromDB() => await context.Ideas.ToListAsync();

        /// <summary>
        /// ExecuteDeleteAsync runs a single DELETE without loading the row and returns the affected
        /// count, so an unknown or already deleted id gives false.
        /// </summary>
        public async Task<bool> DeleteOneIdea(Guid id) => await context.Ideas.Where(i => i.Id == id).ExecuteDeleteAsync() > 0;
    }
}
