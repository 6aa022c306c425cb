/*
 * Checks a requested range against existing bookings, treating each as a half-open interval from
 * start up to end.
 */
using Core.Interfaces.Core;
using Core.Models;

namespace Core.Services
{
    public class DateServices : IDateService
    {
        /// <summary>
        /// The range is free only if start is strictly before end and no booking overlaps. With a
        /// stay from the 1st to the 5th, a request from the 5th to the 9th passes because 5 &lt; 5
        /// is false, while one from the 3rd to the 7th fails. An empty list leaves only the
        /// start-before-end test.
        /// </summary>
        public bool IsDateRangeFree(DateTime startDate, DateTime endDate, List<BookingModel> bookings) =>
            startDate < endDate && !bookings.Any(b => startDate < b.EndDate && b.StartDate < endDate);
    }
}
