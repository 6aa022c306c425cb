/*
 * One price for a date range. Ranges are stored as given, with no overlap check.
 */
namespace Core.Models
{
    public class DateRangePriceModel
    {
        public Guid Id { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public decimal Price { get; set; }
    }
}
