/*
 * Reads and adds date-range prices through the price service. A null list becomes 404, and a null
 * result from saving becomes 500. On success the model returned by the service, not the posted
 * one, is sent back.
 */
using Core.Interfaces.Core;
using Core.Models;
using Microsoft.AspNetCore.Mvc;

namespace Web_API.Controllers {
    [ApiController]
    [Route("api/[controller]")]

    public class BookingPriceController : Controller {
        private readonly IBookingPriceServices _services;

        public BookingPriceController(IBookingPriceServices services) {
            _services = services;
        }

        [HttpGet("GetPrices")]
        public async Task<IActionResult> GetPrices() {
            List<DateRangePriceModel>? prices = await _services.GetDateRangePrices();
            return prices != null ? Ok(prices) : StatusCode(404);
        }

        [HttpPost("AddNewBookingPrice")]
        public async Task<IActionResult> AddNewBookingPrice(DateRangePriceModel priceModel) {
            DateRangePriceModel? model = await _services.SetDateRangePrice(priceModel);
            return model != null ? Ok(model) : StatusCode(500);
        }
    }
}
