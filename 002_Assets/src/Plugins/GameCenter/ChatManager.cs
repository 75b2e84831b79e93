using System.Collections.Generic;
using Irrelevant.Assets.Scripts.Utils.Network;
using UnityEngine;

namespace Plugins.GameCenter
{
    /// <summary>
    /// The lobby chat: a player joins by connecting to the chat server (a dedicated server of the Chat game
    /// type) and every message goes by RPC to all who are connected there. On the chat server itself there is
    /// no server to join.
    /// </summary>
    public class ChatManager
    {
        private OnlineServerInformation server;

        static ChatManager()
        {
            ChatMessages = new List<ChatMessage>();
        }

        public ChatManager(OnlineServerInformation server)
        {
            this.server = server;
        }

        /// <summary>
        /// Lobby messages of this run, oldest first.
        /// </summary>
        public static List<ChatMessage> ChatMessages { get; private set; }

        public bool IsJoined { get; private set; }

        public void IncomingMessage(string userName, string message, Language language)
        {
            lock (ChatMessages)
            {
                ChatMessages.Add(new ChatMessage { Message = string.Format("{0}: {1}", userName, message) });
            }
        }

        public void Join()
        {
            if (server != null)
            {
                NetworkManager.Connect(server);
            }
            IsJoined = true;
        }

        public void Leave()
        {
            if (server != null)
            {
                Network.Disconnect();
            }
            IsJoined = false;
        }

        public void SendMessage(string message)
        {
            if (IsJoined)
            {
                PlayerFactory.SendMenuChatMessage(message);
            }
        }

        public void UpdateChat(OnlineServerInformation server)
        {
            this.server = server;
        }
    }
}
