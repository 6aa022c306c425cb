/*
 * Booking workflow contract: list bookings, request a new one (null when rejected) and approve one
 * by its id given as text.
 */
using Core.Models;

namespace Core.Interfaces.Core
{
    public interface IBookingService
    {
        Task<List<BookingModel>?> GetAllBookings();
        Task<BookingRequestModel?> RequestBooking(BookingRequestModel bookingRequest);
        Task<BookingModel?> ApproveBooking(string id);
    }
}
