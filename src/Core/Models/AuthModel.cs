/*
 * Stored owner-key row, where Key holds the text compared during authorization.
 */
namespace Core.Models
{
    public class AuthModel
    {
        public Guid Id { get; set; }
        public string Key { get; set; } = string.Empty;
    }
}
