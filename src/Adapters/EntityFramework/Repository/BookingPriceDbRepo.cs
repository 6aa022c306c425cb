/*
 * Reads and appends date-range prices in the database. There is no update or delete path, so every
 * price that is set adds a new row.
 */
using Core.Interfaces.Core;
using Core.Models;
using Microsoft.EntityFrameworkCore;

namespace Adapters.EntityFramework.Repository
{
    public class BookingPriceDbRepo(MainContext context) : IBookingPriceDbRepo
    {
        public async Task<List<DateRangePriceModel>?> GetDateRangePrices() => await context.DateRangePrices.ToListAsync();

        public async Task<DateRangePriceModel?> AddDateRangePrice(DateRangePriceModel priceModel)
        {
            context.DateRangePrices.Add(priceModel);
            await context.SaveChangesAsync();
            // The same instance is returned after saving, now carrying the key EF Core generated
            // if its Id was empty.
            return priceModel;
        }
    }
}
