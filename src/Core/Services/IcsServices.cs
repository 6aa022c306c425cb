/*
 * Builds the calendar feed from approved bookings only, so pending bookings still block their
 * dates but stay out of the feed.
 */
using Core.Interfaces.Database;
using Core.Interfaces.ICalHandler;

namespace Core.Services
{
    public class IcsServices(IBookingRepo bookingRepo, IICalanderServices icalServices)
    {
        public async Task<string> GetIcalFile() =>
            icalServices.CreateCalendar((await bookingRepo.GetAllBookings())!.Where(b => b.Approved).ToList());
    }
}
