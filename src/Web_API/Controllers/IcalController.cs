/*
 * Serves the calendar text built by the ICS service as a downloadable calendar.ics file with the
 * text/calendar type, returning 400 when the service yields null or empty text.
 */
using Core.Services;
using Microsoft.AspNetCore.Mvc;
using System.Text;

namespace Web_API.Controllers
{
    [ApiController]
    [Route("api/[controller]")]
    public class IcalController : Controller
    {
        private readonly IcsServices _icsServices;

        public IcalController(IcsServices icsServices)
        {
            _icsServices = icsServices;
        }
        [HttpGet("icsfile")]
        public async Task<IActionResult> icalFile()
        {
            string icsfile = await _icsServices.GetIcalFile();
            if (icsfile != null && icsfile != string.Empty)
            {
                // The calendar text is encoded as UTF-8 so it can be returned as raw file bytes.
                byte[] fileBytes = Encoding.UTF8.GetBytes(icsfile);
                Response.Headers.Append("Content-Disposition", "attachment; filename=calendar.ics");
                Response.ContentType = "text/calendar";
                return File(fileBytes, "text/calendar", "calendar.ics");
            }
            return BadRequest();
        }
    }
}
