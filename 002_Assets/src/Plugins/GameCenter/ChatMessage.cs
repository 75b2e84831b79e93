namespace Plugins.GameCenter
{
    /// <summary>
    /// One line of a chat: the text as shown and the id of the player who wrote it (0 when the chat has
    /// no player ids, as the lobby).
    /// </summary>
    public class ChatMessage
    {
        public int UserId { get; set; }

        public string Message { get; set; }
    }
}
