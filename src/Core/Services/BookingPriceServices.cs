/*
 * Pass-through layer between callers and price storage. It adds no validation, so any range and
 * amount given is stored as it is.
 */
using Core.Interfaces.Core;
using Core.Models;

namespace Core.Services
{
    public class BookingPriceServices(IBookingPriceDbRepo repo) : IBookingPriceServices
    {
        public Task<List<DateRangePriceModel>?> GetDateRangePrices() => repo.GetDateRangePrices();

        public Task<DateRangePriceModel?> SetDateRangePrice(DateRangePriceModel priceModel) => repo.AddDateRangePrice(priceModel);
    }
}
