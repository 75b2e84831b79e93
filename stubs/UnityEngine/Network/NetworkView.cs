// Stand-in for the Unity engine's network views and what goes with them: NetworkView (RPCs by method name,
// group, ownership), NetworkPlayer, NetworkMessageInfo, RPCMode, BitStream and NetworkConnectionError.
using System.IO;

namespace UnityEngine
{
    /// <summary>A component whose object the network knows by id</summary>
    public sealed class NetworkView : Behaviour
    {
        /// <summary>Group of the view's messages</summary>
        public int group { get; set; }

        /// <summary>True when this peer owns the view: the server owns the views of the scene</summary>
        public bool isMine
        {
            get { return Network.IsMine(this); }
        }

        /// <summary>Calls a method marked [RPC] on the scripts of the view's object, on the peers of the mode</summary>
        public void RPC(string name, RPCMode mode, params object[] args)
        {
            Network.SendRpc(this, name, mode, -1, args);
        }

        /// <summary>Calls a method marked [RPC] on the scripts of the view's object, on one peer</summary>
        public void RPC(string name, NetworkPlayer target, params object[] args)
        {
            Network.SendRpc(this, name, RPCMode.All, target.Index, args);
        }
    }

    /// <summary>A peer of the network: the server is 0, clients count from 1, -1 is no network</summary>
    public struct NetworkPlayer
    {
        private readonly string address;
        private readonly int remotePort;

        internal NetworkPlayer(int index, string address, int port)
        {
            Index = index;
            this.address = address;
            remotePort = port;
        }

        internal int Index { get; private set; }

        /// <summary>Unique id of the peer in this game</summary>
        public string guid
        {
            get { return Index.ToString(); }
        }

        /// <summary>Address of the peer</summary>
        public string ipAddress
        {
            get { return address ?? string.Empty; }
        }

        /// <summary>Port of the peer</summary>
        public int port
        {
            get { return remotePort; }
        }

        /// <summary>Address of the peer as the server sees it</summary>
        public string externalIP
        {
            get { return ipAddress; }
        }
    }

    /// <summary>What the network tells about a message</summary>
    public struct NetworkMessageInfo
    {
        internal NetworkMessageInfo(NetworkPlayer sender, double timestamp)
            : this()
        {
            this.sender = sender;
            this.timestamp = timestamp;
        }

        /// <summary>Who sent the message</summary>
        public NetworkPlayer sender { get; private set; }

        /// <summary>When the message was sent, in network time</summary>
        public double timestamp { get; private set; }
    }

    /// <summary>A remote call goes to every peer; buffered calls also go to peers that connect later</summary>
    public enum RPCMode
    {
        All,
        AllBuffered
    }

    /// <summary>A stream of state sent with OnSerializeNetworkView</summary>
    public sealed class BitStream
    {
        private readonly BinaryWriter writer;
        private readonly BinaryReader reader;

        internal BitStream()
        {
            writer = new BinaryWriter(new MemoryStream());
            isWriting = true;
        }

        internal BitStream(byte[] data)
        {
            reader = new BinaryReader(new MemoryStream(data));
        }

        /// <summary>True when this peer writes the stream</summary>
        public bool isWriting { get; private set; }

        internal byte[] ToArray()
        {
            return ((MemoryStream)writer.BaseStream).ToArray();
        }

        public void Serialize(ref bool value)
        {
            if (isWriting)
            {
                writer.Write(value);
            }
            else
            {
                value = reader.ReadBoolean();
            }
        }

        public void Serialize(ref short value)
        {
            if (isWriting)
            {
                writer.Write(value);
            }
            else
            {
                value = reader.ReadInt16();
            }
        }

        public void Serialize(ref Vector3 value)
        {
            float x = value.x, y = value.y, z = value.z;
            Serialize(ref x);
            Serialize(ref y);
            Serialize(ref z);
            value = new Vector3(x, y, z);
        }

        public void Serialize(ref Quaternion value)
        {
            float x = value.x, y = value.y, z = value.z, w = value.w;
            Serialize(ref x);
            Serialize(ref y);
            Serialize(ref z);
            Serialize(ref w);
            value = new Quaternion(x, y, z, w);
        }

        private void Serialize(ref float value)
        {
            if (isWriting)
            {
                writer.Write(value);
            }
            else
            {
                value = reader.ReadSingle();
            }
        }
    }

    /// <summary>Results of starting and connecting</summary>
    public enum NetworkConnectionError
    {
        NoError = 0,
        CreateSocketOrThreadFailure = -2,
        ConnectionFailed = 15,
        TooManyConnectedPlayers = 18,
        InvalidPassword = 23
    }
}
