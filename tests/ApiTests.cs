/*
 * End-to-end tests that host the web app in memory, give each test its own temporary database file
 * and point outgoing mail at a local socket. A minimal SMTP responder in NewKey captures the
 * mailed owner key so tests can use it for authorized calls, and stopping the listener makes mail
 * delivery fail. The tests drive the HTTP endpoints for ideas, prices, keys and bookings, then
 * check status codes and returned data.
 */
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using Core.Models;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;
using static System.Net.HttpStatusCode;

namespace Web_API.Tests
{
    public class ApiTests
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port, which the constructor hands to the
        /// app as Email:Port.
        /// </summary>
        private readonly TcpListener listener = new(IPAddress.Loopback, 0);
        private readonly HttpClient client;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh listener, database
        /// file and client.
        /// </summary>
        public ApiTests()
        {
            // Start must come first, because until then LocalEndpoint still reports port 0.
            listener.Start();
            // GetTempFileName creates a unique file, so no two tests share stored data.
            client = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder
                .UseSetting("ConnectionStrings:Database", $"Data Source={Path.GetTempFileName()}")
                .UseSetting("Email:Port", ((IPEndPoint)listener.LocalEndpoint).Port.ToString())).CreateClient();
        }

        /// <summary>
        /// Returns only the status code. The body defaults to null, which posts a JSON null to
        /// endpoints that read only the query string.
        /// </summary>
        private async Task<HttpStatusCode> Post(string url, object body = null) => (await client.PostAsJsonAsync(url, body)).StatusCode;

        private async Task<List<T>> Get<T>(string url) => await client.GetFromJsonAsync<List<T>>(url);

        /// <summary>
        /// Requests a new key and plays the server side of one SMTP session, returning the last
        /// line of the mail data, which is the body holding the key.
        /// </summary>
        private async Task<string> NewKey()
        {
            // The request is started but not awaited yet, because the app's send waits until this
            // method answers on the socket.
            Task<string> response = client.GetStringAsync("api/Auth/GenerateNewKey");
            using TcpClient connection = await listener.AcceptTcpClientAsync();
            StreamReader reader = new(connection.GetStream());
            StreamWriter writer = new(connection.GetStream()) { AutoFlush = true };
            string mail = string.Empty;
            string line;
            // An SMTP session opens with the server's greeting, and the client waits for it before
            // sending any command.
            await writer.WriteAsync("220 ready\r\n");
            // Every command gets 250 until QUIT ends the session; the 250 sent right after a data
            // block acknowledges that message.
            while ((line = await reader.ReadLineAsync()) != "QUIT")
            {
                if (line == "DATA")
                {
                    await writer.WriteAsync("354 go on\r\n");
                    // A line holding a single dot ends the data. Headers and body lines are
                    // collected, each followed by a newline.
                    while ((line = await reader.ReadLineAsync()) != ".")
                    {
                        mail += line + "\n";
                    }
                }
                await writer.WriteAsync("250 ok\r\n");
            }
            // The key endpoint must answer with an empty body once the mail has been accepted.
            Assert.Equal("", await response);
            // Trim drops the trailing newline so the final line is the body. The key is hex
            // digits, so dot-stuffing never changes it.
            return mail.Trim().Split('\n')[^1];
        }

        [Fact]
        public async Task IdeasAreAddedListedAndDeleted()
        {
            await Post("api/Idea/AddNewIdea?idea=Sauna");
            await Post("api/Idea/AddNewIdea?idea=Boat");
            List<IdeaModel> ideas = await Get<IdeaModel>("api/Idea/GetAllIdeas");
            // Order makes the check independent of the row order the database returns.
            Assert.Equal(["Boat", "Sauna"], ideas.Select(i => i.Message).Order());
            Assert.Equal(OK, await Post($"api/Idea/DeleteOneIdea?id={ideas[0].Id}"));
            // Deleting the same id again must give NotFound, since no row is affected the second
            // time.
            Assert.Equal(NotFound, await Post($"api/Idea/DeleteOneIdea?id={ideas[0].Id}"));
        }

        [Fact]
        public async Task PriceIsStoredAndListed()
        {
            // Id is left empty, and the check below requires that a key be generated on insert.
            await Post("api/BookingPrice/AddNewBookingPrice", new DateRangePriceModel { Price = 1200.5m });
            DateRangePriceModel price = Assert.Single(await Get<DateRangePriceModel>("api/BookingPrice/GetPrices"));
            Assert.NotEqual(Guid.Empty, price.Id);
            Assert.Equal(1200.5m, price.Price);
        }

        [Fact]
        public async Task MailedKeyValidatesAndNoMailIsAnError()
        {
            string key = await NewKey();
            Assert.Equal(OK, await Post($"api/Auth/ValidateKey?key={key}"));
            Assert.Equal(Unauthorized, await Post("api/Auth/ValidateKey?key=wrong"));
            // With the listener stopped, the mail connection fails and the send reports false, so
            // the endpoint must answer 500. The key itself was already stored before the send.
            listener.Stop();
            Assert.Equal(InternalServerError, (await client.GetAsync("api/Auth/GenerateNewKey")).StatusCode);
        }

        [Fact]
        public async Task BookingIsRequestedApprovedAndInTheFeed()
        {
            string request = "api/Booking/SendBookingRequest";
            // Anna stays from the 1st to the 5th. Bo's range starts after it ends, so it is
            // invalid as given.
            BookingRequestModel anna = new() { Name = "Anna", Email = "a@b.c", StartDate = new(2027, 7, 1), EndDate = new(2027, 7, 5) };
            BookingRequestModel bo = new() { Name = "Bo", Email = "b@b.c", StartDate = new(2027, 7, 9), EndDate = new(2027, 7, 5) };
            Assert.Equal(OK, await Post(request, anna));
            // Repeating Anna's request overlaps the booking just stored, so it is rejected.
            Assert.Equal(BadRequest, await Post(request, anna));
            // Bo's start lies after its end, so the free-range check fails before any overlap is
            // tested.
            Assert.Equal(BadRequest, await Post(request, bo));
            // Only the first request was stored, and it starts unapproved.
            BookingModel booking = Assert.Single(await Get<BookingModel>("api/Booking/GetAllBookings"));
            Assert.False(booking.Approved);
            // Unapproved bookings stay out of the feed, so no event appears yet.
            Assert.DoesNotContain("VEVENT", await client.GetStringAsync("api/Ical/icsfile"));
            // NewKey runs the mail exchange here to obtain a valid key.
            string approve = $"api/Booking/ApproveBooking?key={await NewKey()}&id=";
            // A valid key with an unknown id gives NotFound.
            Assert.Equal(NotFound, await Post(approve + Guid.NewGuid()));
            Assert.Equal(Unauthorized, await Post($"api/Booking/ApproveBooking?key=wrong&id={booking.Id}"));
            Assert.Equal(OK, await Post(approve + booking.Id));
            // The approved booking now shows as an all-day event starting on its start date.
            Assert.Contains("DTSTART;VALUE=DATE:20270701", await client.GetStringAsync("api/Ical/icsfile"));
            (bo.StartDate, bo.EndDate) = (bo.EndDate, bo.StartDate);
            // After the swap Bo runs from the 5th to the 9th, starting the day Anna's stay ends.
            // Half-open overlap allows this, so the request succeeds.
            Assert.Equal(OK, await Post(request, bo));
        }
    }
}
