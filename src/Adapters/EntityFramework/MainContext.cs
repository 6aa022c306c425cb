/*
 * EF Core context over one database, with one set per stored model. By default each set maps to
 * the table named after its property, which is how it lines up with the initial migration.
 */
using Core.Models;
using Microsoft.EntityFrameworkCore;

namespace Adapters.EntityFramework
{
    public class MainContext(DbContextOptions<MainContext> options) : DbContext(options)
    {
        public DbSet<IdeaModel> Ideas { get; set; }
        public DbSet<DateRangePriceModel> DateRangePrices { get; set; }
        public DbSet<AuthModel> AuthKeys { get; set; }
        public DbSet<BookingModel> Bookings { get; set; }
    }
}
