/*
 * Storage contract for date-range prices: read the full list or append one entry.
 */
using Core.Models;

namespace Core.Interfaces.Core
{
    public interface IBookingPriceDbRepo
    {
        Task<List<DateRangePriceModel>?> GetDateRangePrices();
        Task<DateRangePriceModel?> AddDateRangePrice(DateRangePriceModel priceModel);
    }
}
