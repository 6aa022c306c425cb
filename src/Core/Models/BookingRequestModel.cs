/*
 * Client input for a booking: the stored fields without Id and Approved, so a client cannot choose
 * either of them.
 */
namespace Core.Models
{
    public class BookingRequestModel
    {
        public string Name { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
