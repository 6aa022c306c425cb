/*
 * Exposes key generation and key validation, turning the authorization service's boolean results
 * into status codes: 200 on success, 500 when generation fails and 401 when a key is rejected.
 */
using Core.Interfaces.Core;
using Microsoft.AspNetCore.Mvc;

namespace Web_API.Controllers
{
    [ApiController]
    [Route("api/[controller]")]
    public class AuthController : Controller
    {
        private readonly IAuthorizationServices _authServices;

        public AuthController(IAuthorizationServices authServices)
        {
            _authServices = authServices;
        }

        [HttpGet("GenerateNewKey")]
        public async Task<IActionResult> GenerateNewKey()
        {

            bool keyGenerated = await _authServices.GenerateNewKey();
            if (keyGenerated)
            {
                return Ok();
            }

            return StatusCode(500);
        }

        /// <summary>
        /// As a simple type, key is bound from the query string rather than the request body.
        /// </summary>
        [HttpPost("ValidateKey")]
        public async Task<IActionResult> ValidateKey(string key)
        {


            bool isAuthorized = await _authServices.Authorize(key);
            if (isAuthorized)
            {
                return Ok();
            }

            return StatusCode(401);
        }

    }
}
