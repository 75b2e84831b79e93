// SKELETON: declared from its callers, to be written for real.
namespace Plugins.GameCenter
{
    /// <summary>One chat message of the online chat.</summary>
    public class ChatMessage
    {
        public int UserId { get; set; }

        public string Message { get; set; }
    }
}
