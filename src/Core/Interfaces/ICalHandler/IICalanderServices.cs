/*
 * Turns a list of bookings into serialized iCalendar text.
 */
using Core.Models;

namespace Core.Interfaces.ICalHandler
{
    public interface IICalanderServices
    {
        string CreateCalendar(List<BookingModel> bookings);
    }
}
