/*
 * Stored idea row: a generated id and the message text.
 */
namespace Core.Models
{
    public class IdeaModel
    {
        public Guid Id { get; set; }
        public string Message { get; set; } = string.Empty;
    }
}
