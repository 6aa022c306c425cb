/*
 * Decides whether a requested date range can be booked, given the existing bookings.
 */
using Core.Models;

namespace Core.Interfaces.Core
{
    public interface IDateService
    {
        bool IsDateRangeFree(DateTime startDate, DateTime endDate, List<BookingModel> bookings);
    }
}
