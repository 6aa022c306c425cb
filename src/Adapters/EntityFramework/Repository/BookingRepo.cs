/*
 * Persists bookings: lists all of them, inserts new ones and sets the approval flag on an existing
 * one found by key.
 */
using Core.Interfaces.Database;
using Core.Models;
using Microsoft.EntityFrameworkCore;

namespace Adapters.EntityFramework.Repository
{
    public class BookingRepo(MainContext context) : IBookingRepo
    {
        public async Task<List<BookingModel>?> GetAllBookings() => await context.Bookings.ToListAsync();

        public async Task<BookingModel?> AddBooking(BookingModel booking)
        {
            context.Bookings.Add(booking);
            await context.SaveChangesAsync();
            return booking;
        }

        public async Task<BookingModel?> ApproveBooking(Guid id)
        {
            // FindAsync looks up by primary key. A missing id gives null, which is passed straight
            // back to the caller without saving.
            BookingModel? booking = await context.Bookings.FindAsync(id);
            if (booking != null)
            {
                booking.Approved = true;
                // The found booking is tracked by the context, so saving writes the changed flag.
                await context.SaveChangesAsync();
            }
            return booking;
        }
    }
}
