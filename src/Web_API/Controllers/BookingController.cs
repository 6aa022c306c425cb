/*
 * Passes booking operations to the booking service: listing bookings, submitting a request and
 * approving a booking by id behind a key check. A null result from the service becomes 400 or 404.
 */
using Core.Interfaces.Core;
using Core.Models;
using Microsoft.AspNetCore.Mvc;
using ICalHandler.Services;

namespace Web_API.Controllers
{
    [ApiController]
    [Route("api/[controller]")]
    public class BookingController : Controller
    {
        private readonly IBookingService _bookingService;

        public BookingController(IBookingService bookingService)
        {
            _bookingService = bookingService;
        }

        [HttpGet("GetAllBookings")]
        public async Task<IActionResult> GetAllBookings()
        {
            List<BookingModel>? bookings = await _bookingService.GetAllBookings();
            if (bookings != null)
            {
                // An empty list returns 200 with no body instead of an empty array, while null is
                // treated as a failure.
                if (bookings.Count > 0)
                {
                    return Ok(bookings);
                }

                return Ok();
            }
            return BadRequest();
        }

        [HttpPost("SendBookingRequest")]
        public async Task<IActionResult> SendBookingRequest(BookingRequestModel bookingRequest)
        {
            BookingRequestModel? request = await _bookingService.RequestBooking(bookingRequest);
            if (request != null)
            {
                return Ok(request);
            }
            return BadRequest();
        }

        [HttpPost("ApproveBooking")]
        public async Task<IActionResult> ApproveBooking(string id, string key, IAuthorizationServices authServices)
        {
            // The key is checked first so a rejected caller never reaches the approval step and
            // booking state stays unchanged.
            if (!await authServices.Authorize(key))
            {
                return StatusCode(401);
            }
            BookingModel? booking = await _bookingService.ApproveBooking(id);
            return booking != null ? Ok(booking) : NotFound();
        }
    }
}
