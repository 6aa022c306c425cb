/*
 * Adds, lists and deletes ideas by calling the repository directly. Every action wraps its call in
 * try/catch, so any exception becomes a bare 500. A null result also maps to 500, and a failed
 * delete maps to 404.
 */
using Adapters.EntityFramework.Repository;
using Core.Models;
using Microsoft.AspNetCore.Mvc;

namespace Web_API.Controllers
{
    [ApiController]
    [Route("api/[controller]")]
    public class IdeaController : Controller
    {
        private readonly IdeaRepo _ideaRepo;

        public IdeaController(IdeaRepo ideaRepo)
        {
            _ideaRepo = ideaRepo;
        }

        [HttpPost("AddNewIdea")]
        public async Task<IActionResult> AddNewIdea(string idea)
        {
            try
            {
                IdeaModel model = new()
                {
                    Message = idea
                };

                IdeaModel? isAddedToDb = await _ideaRepo.AddIdeaToDB(model);

                if (isAddedToDb != null)
                {
                    return Ok();
                }

                return StatusCode(500);
            }
            
            catch (Exception)
            {

                return StatusCode(500);
            }
        }

        [HttpGet("GetAllIdeas")]
        public async Task<IActionResult> GetAllIdeas()
        {
            try
            {
                List<IdeaModel>? ideasFromDB = await _ideaRepo.GetAllIdeasFromDB();
                if (ideasFromDB != null)
                {
                    return Ok(ideasFromDB);
                }

                return StatusCode(500);
            }
            catch (Exception)
            {
                return StatusCode(500);
            }
           
        }

        [HttpPost("DeleteOneIdea")]
        public async Task<IActionResult> DeleteOneIdea(Guid id)
        {
            try
            {
                bool isDeleted = await _ideaRepo.DeleteOneIdea(id);

                if (isDeleted)
                {
                    return Ok();
                }
                // A false result from the repository is reported as not found.
                return StatusCode(404);
            }
            catch (Exception)
            {
                return StatusCode(500);
            }
           
        }
    }
}
