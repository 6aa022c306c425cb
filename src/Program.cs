/*
 * Builds the web host, registers the SQLite-backed context, repositories and services, applies
 * pending migrations at startup, then sets up Swagger, CORS, HTTPS redirection and authorization
 * before mapping controllers. Every service is scoped, so each HTTP request gets its own context
 * and service instances.
 */
using Microsoft.EntityFrameworkCore;
using Web_API;

var builder = WebApplication.CreateBuilder(args);

// Add services to the container.


// Register services
builder.Services.AddDbContext<Adapters.EntityFramework.MainContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Database")), contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
// IdeaRepo is registered under its concrete type, so IdeaController injects the class directly
// rather than an interface.
builder.Services.AddScoped<Adapters.EntityFramework.Repository.IdeaRepo>();
builder.Services.AddScoped<Core.Interfaces.ICalHandler.IICalanderServices, ICalHandler.Services.ICalendarServices>();
builder.Services.AddScoped<Core.Interfaces.Database.IBookingRepo, Adapters.EntityFramework.Repository.BookingRepo>();
builder.Services.AddScoped<Core.Interfaces.Core.IDateService, Core.Services.DateServices>();
builder.Services.AddScoped<Core.Interfaces.Database.IAuthRepo, Adapters.EntityFramework.Repository.AuthRepo>();
builder.Services.AddScoped<Core.Interfaces.Core.IAuthorizationServices, Core.Services.AuthorizationServices>();
builder.Services.AddScoped<Core.Interfaces.Core.IBookingService, Core.Services.BookingServices>();
builder.Services.AddScoped<Core.Interfaces.Core.IBookingPriceServices, Core.Services.BookingPriceServices>();
builder.Services.AddScoped<Core.Interfaces.Core.IBookingPriceDbRepo, Adapters.EntityFramework.Repository.BookingPriceDbRepo>();
builder.Services.AddScoped<Core.Services.IcsServices>();
builder.Services.AddScoped<Core.Services.EmailServices>();



builder.Services.AddControllers();
// Learn more about configuring Swagger/OpenAPI at https://aka.ms/aspnetcore/swashbuckle
builder.Services.AddEndpointsApiExplorer();
builder.Services.AddSwaggerGen();
// The policy name must match the one passed to UseCors below.
builder.Services.AddCors(p => p.AddPolicy("corspolicy", build =>
{
    build.WithOrigins("*").AllowAnyMethod().AllowAnyHeader();
}));


var app = builder.Build();

// The context is scoped, so it is resolved from an explicit scope that is disposed once migration
// finishes.
using (var scope = app.Services.CreateScope())
{
    System.IServiceProvider services = scope.ServiceProvider;
    Adapters.EntityFramework.MainContext dbContext = services.GetRequiredService<Adapters.EntityFramework.MainContext>();
    // Migration runs only when the configured provider is SQLite.
    if (dbContext.Database.IsSqlite())
    {
        dbContext.Database.Migrate();
    }
}

// Configure the HTTP request pipeline.
app.UseSwagger();
app.UseSwaggerUI();

// CORS is applied before authorization and endpoint mapping so the policy covers every controller
// response.
app.UseCors("corspolicy");
app.UseHttpsRedirection();

app.UseAuthorization();

app.MapControllers();



app.Run();
