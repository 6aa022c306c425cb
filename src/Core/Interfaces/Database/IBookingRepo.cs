/*
 * Storage contract for bookings: list them, insert one, and mark one approved by id.
 */
using Core.Models;

namespace Core.Interfaces.Database
{
    public interface IBookingRepo
    {
        Task<List<BookingModel>?> GetAllBookings();
        Task<BookingModel?> AddBooking(BookingModel booking);
        Task<BookingModel?> ApproveBooking(Guid id);
    }
}
