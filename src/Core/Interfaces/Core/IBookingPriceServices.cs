/*
 * Service contract for pricing: list date-range prices or set one, which the implementation passes
 * straight to storage.
 */
using Core.Models;

namespace Core.Interfaces.Core
{
    public interface IBookingPriceServices
    {
        Task<List<DateRangePriceModel>?> GetDateRangePrices();
        Task<DateRangePriceModel?> SetDateRangePrice(DateRangePriceModel priceModel);
    }
}
