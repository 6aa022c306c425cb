/*
 * Stored booking row. Approved starts false, and only approved bookings reach the calendar feed,
 * while every booking blocks its dates.
 */
namespace Core.Models
{
    public class BookingModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool Approved { get; set; }
    }
}
