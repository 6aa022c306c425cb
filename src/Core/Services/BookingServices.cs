/*
 * Runs the booking workflow. A request is checked against every stored booking, approved or not,
 * and is stored unapproved if its dates are free; approval parses the id and hands it to storage.
 */
using Core.Interfaces.Core;
using Core.Interfaces.Database;
using Core.Models;

namespace Core.Services
{
    public class BookingServices(IBookingRepo bookingRepo, IDateService dateService) : IBookingService
    {
        public Task<List<BookingModel>?> GetAllBookings() => bookingRepo.GetAllBookings();

        public async Task<BookingRequestModel?> RequestBooking(BookingRequestModel bookingRequest)
        {
            // A rejected request returns null and stores nothing. This happens, for example, when
            // the end is not after the start or the range overlaps any existing booking.
            if (!dateService.IsDateRangeFree(bookingRequest.StartDate, bookingRequest.EndDate, (await bookingRepo.GetAllBookings())!))
            {
                return null;
            }
            // Id and Approved keep their defaults, so the row starts unapproved and EF Core
            // assigns the key on insert.
            await bookingRepo.AddBooking(new() { Name = bookingRequest.Name, Email = bookingRequest.Email, StartDate = bookingRequest.StartDate, EndDate = bookingRequest.EndDate });
            return bookingRequest;
        }

        /// <summary>
        /// An id that is not a valid GUID yields null without touching storage, which is the same
        /// result as an unknown id.
        /// </summary>
        public async Task<BookingModel?> ApproveBooking(string id) =>
            Guid.TryParse(id, out Guid guid) ? await bookingRepo.ApproveBooking(guid) : null;
    }
}
