/*
 * Creates the four tables the context maps, using raw SQL instead of builder calls, so every
 * column type is set by hand.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Adapters.EntityFramework.Migrations
{
    [DbContext(typeof(MainContext))]
    [Migration("20240101000000_InitialCreate")]
    public class InitialCreate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Table and column names must match the set and property names exactly, because the
            // context relies on default mappings. Identifiers, dates and prices are stored as
            // text, and the approval flag as an integer.
            migrationBuilder.Sql("""
                CREATE TABLE Ideas (Id TEXT PRIMARY KEY, Message TEXT);
                CREATE TABLE DateRangePrices (Id TEXT PRIMARY KEY, StartDate TEXT, EndDate TEXT, Price TEXT);
                CREATE TABLE AuthKeys (Id TEXT PRIMARY KEY, Key TEXT);
                CREATE TABLE Bookings (Id TEXT PRIMARY KEY, Name TEXT, Email TEXT, StartDate TEXT, EndDate TEXT, Approved INTEGER);
                """);
        }
    }
}
