// SKELETON: declared from its callers, to be written for real.
namespace Plugins.GameCenter
{
    /// <summary>Chat client of the game's own online service (join/leave, send/receive messages, message list).</summary>
    public class ChatManager
    {
        public ChatManager(object p0)
        {
            throw new System.NotImplementedException();
        }

        public static global::System.Collections.Generic.List<global::Plugins.GameCenter.ChatMessage> ChatMessages { get; set; }

        public void IncomingMessage(string p0, string p1, Language p2)
        {
            throw new System.NotImplementedException();
        }

        public bool IsJoined { get; set; }

        public void Join()
        {
            throw new System.NotImplementedException();
        }

        public void Leave()
        {
            throw new System.NotImplementedException();
        }

        public void SendMessage(string p0)
        {
            throw new System.NotImplementedException();
        }

        public void UpdateChat(global::Irrelevant.Assets.Scripts.Utils.Network.OnlineServerInformation p0)
        {
            throw new System.NotImplementedException();
        }
    }
}
