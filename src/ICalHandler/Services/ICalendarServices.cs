/*
 * Renders bookings as an iCalendar document with one all-day event per booking, titled with the
 * guest's name.
 */
using Core.Interfaces.ICalHandler;
using Core.Models;
using Ical.Net;
using Ical.Net.CalendarComponents;
using Ical.Net.DataTypes;
using Ical.Net.Serialization;

namespace ICalHandler.Services
{
    public class ICalendarServices : IICalanderServices
    {
        public string CreateCalendar(List<BookingModel> bookings)
        {
            Calendar calendar = new();
            // DateOnly drops the time part, so each event serializes with date values rather than
            // timestamps. In iCalendar an all-day end date is the first day not covered.
            calendar.Events.AddRange(bookings.Select(b => new CalendarEvent
            {
                Summary = b.Name,
                DtStart = new CalDateTime(DateOnly.FromDateTime(b.StartDate)),
                DtEnd = new CalDateTime(DateOnly.FromDateTime(b.EndDate))
            }));
            // An empty list still yields a calendar document, just with no events.
            return new CalendarSerializer().SerializeToString(calendar)!;
        }
    }
}
