/*
 * Sends a plain-text mail over SMTP, with host, port, sender and recipient all read from the Email
 * configuration section, so every mail goes to the one configured address.
 */
using System.Net.Mail;

namespace Core.Services
{
    public class EmailServices(IConfiguration configuration)
    {
        public async Task<bool> SendEmail(string subject, string body)
        {
            using SmtpClient client = new(configuration["Email:Host"], configuration.GetValue<int>("Email:Port"));
            // Only SmtpException becomes false; any other exception propagates to the caller. The
            // client is disposed after the attempt either way.
            try
            {
                await client.SendMailAsync(configuration["Email:From"]!, configuration["Email:To"]!, subject, body);
                return true;
            }
            catch (SmtpException)
            {
                return false;
            }
        }
    }
}
