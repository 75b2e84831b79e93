// Stand-in for the Unity engine's legacy network: a server and its clients are programs talking over TCP on
// 127.0.0.1 (the addresses the game names go through AddressMap). What arrives waits in a queue that the
// frame loop empties (Pump) while isMessageQueueRunning; RPCs are called by name on the scripts of the view's
// object, buffered ones are replayed to clients that connect later, and every frame each owned view sends its
// OnSerializeNetworkView state. Views of a scene are numbered in scene order under the level prefix. The
// network's clock is real time. useProxy and NAT are held only: on this machine every server is reached
// directly.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    /// <summary>The legacy high-level network</summary>
    public static class Network
    {
        /// <summary>
        /// Connections run on background threads and only queue their frames or closures, and Pump
        /// runs them in order on the frame thread, so every Peers, Buffer and Ids change happens on
        /// that thread. Each frame starts with a type byte, and Receive dispatches on it. A session
        /// number, raised by every Disconnect, is stamped on each peer, and frames from an older
        /// session close their peer instead of being handled. Views are matched across peers by the
        /// string key kept in Ids: "s" keys for scene views and "a" keys for network-instantiated
        /// ones.
        /// </summary>
        private const byte Hello = 1, Welcome = 2, Refuse = 3, Call = 4, Create = 5, State = 6, DestroyOwned = 7;

        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static readonly ConcurrentQueue<Action> Inbox = new ConcurrentQueue<Action>();
        private static readonly List<Peer> Peers = new List<Peer>();
        private static readonly List<Buffered> Buffer = new List<Buffered>();
        private static readonly HashSet<int> MutedGroups = new HashSet<int>();
        private static readonly Dictionary<NetworkView, ViewId> Ids = new Dictionary<NetworkView, ViewId>(ReferenceEqualityComparer.Instance);
        private static readonly NetworkPlayer NoPlayer = new NetworkPlayer(-1, null, 0);
        private static TcpListener listener;
        private static Peer connecting;
        private static NetworkPlayer me = NoPlayer;
        private static int session, maxConnections, nextPlayer, levelPrefix, sceneViews, allocatedViews;
        private static double timeOffset;
        private static bool instantiating;

        static Network()
        {
            isMessageQueueRunning = true;
        }

        /// <summary>True on a running server</summary>
        public static bool isServer { get; private set; }

        /// <summary>True on a client connected to a server</summary>
        public static bool isClient { get; private set; }

        /// <summary>Network time in seconds: the server's clock, on every peer</summary>
        public static double time
        {
            get { return Clock.Elapsed.TotalSeconds + timeOffset; }
        }

        /// <summary>This peer</summary>
        public static NetworkPlayer player
        {
            get { return me; }
        }

        /// <summary>The connected peers: the clients on a server, the server on a client</summary>
        public static NetworkPlayer[] connections
        {
            get { return Peers.ConvertAll(peer => peer.Player).ToArray(); }
        }

        /// <summary>Whether what arrives is handled; while false it waits</summary>
        public static bool isMessageQueueRunning { get; set; }

        /// <summary>Password a client must give to connect</summary>
        public static string incomingPassword { get; set; }

        /// <summary>Whether connections go through the proxy server (held only)</summary>
        public static bool useProxy { get; set; }

        /// <summary>Address of the proxy server (held only)</summary>
        public static string proxyIP { get; set; }

        /// <summary>Port of the proxy server (held only)</summary>
        public static int proxyPort { get; set; }

        /// <summary>Starts a server listening on 127.0.0.1; OnServerInitialized follows</summary>
        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            Disconnect();
            // The server listens on the loopback address only, and useNat is ignored, unlike
            // Unity, which listens on all interfaces and uses NAT punchthrough when useNat is
            // true.
            TcpListener server = new TcpListener(IPAddress.Loopback, listenPort);
            try
            {
                server.Start();
            }
            catch (SocketException exception)
            {
                Debug.LogError("Failed to initialize network interface: " + exception.Message);
                return NetworkConnectionError.CreateSocketOrThreadFailure;
            }

            int current = session;
            listener = server;
            maxConnections = connections;
            nextPlayer = 1;
            isServer = true;
            me = new NetworkPlayer(0, IPAddress.Loopback.ToString(), ((IPEndPoint)server.LocalEndpoint).Port);
            new Thread(() => Accept(server, current)) { IsBackground = true }.Start();
            Inbox.Enqueue(() =>
            {
                if (session == current)
                {
                    SendToScripts("OnServerInitialized", me);
                }
            });
            return NetworkConnectionError.NoError;
        }

        /// <summary>Connects to a server; OnConnectedToServer or OnFailedToConnect follows</summary>
        public static NetworkConnectionError Connect(string IP, int remotePort)
        {
            return Connect(IP, remotePort, string.Empty);
        }

        /// <summary>Connects to a server with a password</summary>
        public static NetworkConnectionError Connect(string IP, int remotePort, string password)
        {
            Disconnect();
            Peer attempt = new Peer(session) { Player = new NetworkPlayer(0, IP, remotePort) };
            connecting = attempt;
            string host = AddressMap.Host(IP ?? string.Empty);
            int port = AddressMap.Port(IP ?? string.Empty, remotePort);
            new Thread(() =>
            {
                TcpClient client = new TcpClient();
                try
                {
                    if (!client.ConnectAsync(host, port).Wait(5000))
                    {
                        throw new TimeoutException();
                    }

                    attempt.Open(client);
                    attempt.Send(Frame(Hello, writer => writer.Write(password ?? string.Empty)));
                }
                catch (Exception)
                {
                    client.Close();
                    Post(attempt, null);
                }
            }) { IsBackground = true }.Start();
            return NetworkConnectionError.NoError;
        }

        /// <summary>Connects to a host of the master server's list</summary>
        public static NetworkConnectionError Connect(HostData hostData, string password)
        {
            return Connect(hostData.ip, hostData.port, password);
        }

        /// <summary>Closes every connection; a server stops listening and forgets its buffered calls</summary>
        public static void Disconnect()
        {
            session++;
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }

            if (connecting != null)
            {
                connecting.Close();
                connecting = null;
            }

            foreach (Peer peer in Peers)
            {
                peer.Close();
            }

            Peers.Clear();
            Buffer.Clear();
            // No OnDisconnectedFromServer message is sent to the scripts here, unlike Unity, where
            // Network.Disconnect raises it on the peer that disconnects.
            isServer = false;
            isClient = false;
            me = NoPlayer;
        }

        /// <summary>True when this machine has a public address; a program on 127.0.0.1 has none</summary>
        public static bool HavePublicAddress()
        {
            return false;
        }

        /// <summary>Instantiates a registered prefab on every peer, buffered for late joiners, owned by this peer</summary>
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            string path = EngineHost.AssetPath(prefab);
            string key = "a" + me.Index + "." + ++allocatedViews;
            double stamp = time;
            Object copy = Spawn(prefab, key, me.Index, group, position, rotation, new NetworkMessageInfo(me, stamp));
            if ((isServer || isClient) && !MutedGroups.Contains(group))
            {
                byte[] frame = Frame(Create, writer =>
                {
                    writer.Write(path);
                    writer.Write(key);
                    writer.Write(me.Index);
                    writer.Write(group);
                    Write(writer, position);
                    Write(writer, rotation);
                    writer.Write(stamp);
                });
                if (isServer)
                {
                    Buffer.Add(new Buffered(frame, me.Index, group));
                }

                Forward(frame, me.Index);
            }

            return copy;
        }

        /// <summary>Destroys the objects a peer instantiated over the network, here and (on the server) on every client</summary>
        public static void DestroyPlayerObjects(NetworkPlayer playerID)
        {
            DestroyOwnedBy(playerID.Index);
            if (isServer)
            {
                Forward(Frame(DestroyOwned, writer => writer.Write(playerID.Index)), -1);
            }
        }

        /// <summary>Removes a peer's buffered calls and instantiations</summary>
        public static void RemoveRPCs(NetworkPlayer playerID)
        {
            Buffer.RemoveAll(call => call.Sender == playerID.Index);
        }

        /// <summary>Removes the buffered calls and instantiations of a group</summary>
        public static void RemoveRPCsInGroup(int group)
        {
            Buffer.RemoveAll(call => call.Group == group);
        }

        /// <summary>Sets the prefix of the network views of the levels loaded next</summary>
        public static void SetLevelPrefix(int prefix)
        {
            levelPrefix = prefix;
            sceneViews = 0;
        }

        /// <summary>Turns sending of a group's calls and state on or off</summary>
        public static void SetSendingEnabled(int group, bool enabled)
        {
            if (enabled)
            {
                MutedGroups.Remove(group);
            }
            else
            {
                MutedGroups.Add(group);
            }
        }

        /// <summary>Runs once a frame: numbers new scene views, handles what arrived, sends the state of owned views</summary>
        internal static void Pump()
        {
            MasterServer.Pump();
            NumberSceneViews();
            Action received;
            while (isMessageQueueRunning && Inbox.TryDequeue(out received))
            {
                received();
            }

            SendStates();
        }

        internal static void Reset()
        {
            Disconnect();
            Action stale;
            while (Inbox.TryDequeue(out stale))
            {
            }

            Ids.Clear();
            MutedGroups.Clear();
            levelPrefix = sceneViews = allocatedViews = 0;
            isMessageQueueRunning = true;
            incomingPassword = proxyIP = null;
            useProxy = false;
            proxyPort = 0;
            MasterServer.Reset();
        }

        /// <summary>Queues what a connection received (null: the connection closed) for the frame loop</summary>
        internal static void Post(Peer peer, byte[] frame)
        {
            Inbox.Enqueue(() => Receive(peer, frame));
        }

        internal static bool IsMine(NetworkView view)
        {
            ViewId id;
            if (!Ids.TryGetValue(view, out id) || id.Owner < 0)
            {
                return !isClient;
            }

            return id.Owner == me.Index || (!isServer && !isClient);
        }

        /// <summary>Sends a call to the peers it is for (through the server from a client), then calls it here if it is for this peer too</summary>
        internal static void SendRpc(NetworkView view, string name, RPCMode mode, int target, object[] args)
        {
            if (!isServer && !isClient)
            {
                Debug.LogError("Can't send RPC function since no connection was started");
                return;
            }

            string key = KeyOf(view);
            double stamp = time;
            if (target != me.Index && !MutedGroups.Contains(view.group))
            {
                byte[] frame = Frame(Call, writer =>
                {
                    writer.Write(key);
                    writer.Write(name);
                    writer.Write(me.Index);
                    writer.Write(target);
                    writer.Write((byte)mode);
                    writer.Write(view.group);
                    writer.Write(stamp);
                    writer.Write(args.Length);
                    foreach (object arg in args)
                    {
                        Write(writer, arg);
                    }
                });
                if (isServer)
                {
                    Route(frame, me.Index, target, mode, view.group);
                }
                else
                {
                    Peers[0].Send(frame);
                }
            }

            if (target < 0 || target == me.Index)
            {
                Invoke(view, name, args, new NetworkMessageInfo(me, stamp));
            }
        }

        /// <summary>Calls a message on every script, as the engine does for the connection callbacks</summary>
        internal static void SendToScripts(string message, object argument)
        {
            foreach (MonoBehaviour behaviour in EngineHost.FindAll<MonoBehaviour>())
            {
                EngineHost.SendEngineMessage(behaviour, message, argument);
            }
        }

        private static void Accept(TcpListener server, int current)
        {
            try
            {
                while (true)
                {
                    new Peer(current).Open(server.AcceptTcpClient());
                }
            }
            catch (Exception exception) when (exception is SocketException || exception is ObjectDisposedException)
            {
            }
        }

        private static void Receive(Peer peer, byte[] frame)
        {
            if (peer.Session != session)
            {
                peer.Close();
                return;
            }

            if (frame == null)
            {
                Lost(peer);
                return;
            }

            BinaryReader reader = new BinaryReader(new MemoryStream(frame));
            byte type = reader.ReadByte();
            if (isServer && !Peers.Contains(peer))
            {
                if (type == Hello)
                {
                    Admit(peer, reader.ReadString());
                }

                return;
            }

            switch (type)
            {
                case Welcome:
                    Welcomed(peer, reader.ReadInt32(), reader.ReadDouble());
                    break;
                case Refuse:
                    connecting = null;
                    peer.Close();
                    SendToScripts("OnFailedToConnect", (NetworkConnectionError)reader.ReadInt32());
                    break;
                case Call:
                    ReceiveRpc(frame, reader);
                    break;
                case Create:
                    ReceiveSpawn(frame, reader);
                    break;
                case State:
                    ReceiveState(frame, reader);
                    break;
                case DestroyOwned:
                    DestroyOwnedBy(reader.ReadInt32());
                    break;
            }
        }

        /// <summary>A server takes a client that gave the password while there is room: it answers, replays the buffered calls and tells the scripts</summary>
        private static void Admit(Peer peer, string password)
        {
            NetworkConnectionError error = Peers.Count >= maxConnections ? NetworkConnectionError.TooManyConnectedPlayers
                : (incomingPassword ?? string.Empty) != password ? NetworkConnectionError.InvalidPassword : NetworkConnectionError.NoError;
            if (error != NetworkConnectionError.NoError)
            {
                peer.Send(Frame(Refuse, writer => writer.Write((int)error)));
                peer.Close();
                return;
            }

            peer.Player = new NetworkPlayer(nextPlayer++, peer.Remote.Address.ToString(), peer.Remote.Port);
            Peers.Add(peer);
            peer.Send(Frame(Welcome, writer =>
            {
                writer.Write(peer.Player.Index);
                writer.Write(time);
            }));
            foreach (Buffered call in Buffer)
            {
                peer.Send(call.Frame);
            }

            MasterServer.PlayersChanged(Peers.Count);
            SendToScripts("OnPlayerConnected", peer.Player);
        }

        private static void Welcomed(Peer peer, int index, double serverTime)
        {
            if (peer != connecting)
            {
                return;
            }

            connecting = null;
            timeOffset = serverTime - Clock.Elapsed.TotalSeconds;
            me = new NetworkPlayer(index, peer.Local.Address.ToString(), peer.Local.Port);
            Peers.Add(peer);
            isClient = true;
            SendToScripts("OnConnectedToServer", null);
        }

        private static void Lost(Peer peer)
        {
            if (peer == connecting)
            {
                connecting = null;
                SendToScripts("OnFailedToConnect", NetworkConnectionError.ConnectionFailed);
            }
            else if (Peers.Remove(peer))
            {
                if (isServer)
                {
                    MasterServer.PlayersChanged(Peers.Count);
                    SendToScripts("OnPlayerDisconnected", peer.Player);
                }
                else
                {
                    // A client that loses its server only clears its state in this stub, unlike
                    // Unity, which sends OnDisconnectedFromServer to the scripts with
                    // LostConnection.
                    isClient = false;
                    me = NoPlayer;
                }
            }
        }

        /// <summary>On the server: sends a call on to the clients it is for and buffers it if it asks to be</summary>
        private static void Route(byte[] frame, int origin, int target, RPCMode mode, int group)
        {
            foreach (Peer peer in Peers)
            {
                if (target >= 0 ? peer.Player.Index == target : peer.Player.Index != origin)
                {
                    peer.Send(frame);
                }
            }

            if (target < 0 && mode == RPCMode.AllBuffered)
            {
                Buffer.Add(new Buffered(frame, origin, group));
            }
        }

        private static void Forward(byte[] frame, int except)
        {
            foreach (Peer peer in Peers)
            {
                if (peer.Player.Index != except)
                {
                    peer.Send(frame);
                }
            }
        }

        private static void ReceiveRpc(byte[] frame, BinaryReader reader)
        {
            string key = reader.ReadString();
            string name = reader.ReadString();
            int sender = reader.ReadInt32();
            int target = reader.ReadInt32();
            RPCMode mode = (RPCMode)reader.ReadByte();
            int group = reader.ReadInt32();
            double stamp = reader.ReadDouble();
            object[] args = new object[reader.ReadInt32()];
            for (int i = 0; i < args.Length; i++)
            {
                args[i] = Read(reader);
            }

            if (isServer)
            {
                Route(frame, sender, target, mode, group);
                if (target > 0)
                {
                    return;
                }
            }

            NetworkView view = Find(key);
            if (view == null)
            {
                Debug.Log("Could not find network view " + key + " for RPC " + name);
                return;
            }

            Invoke(view, name, args, new NetworkMessageInfo(PlayerOf(sender), stamp));
        }

        private static void ReceiveSpawn(byte[] frame, BinaryReader reader)
        {
            string path = reader.ReadString();
            string key = reader.ReadString();
            int owner = reader.ReadInt32();
            int group = reader.ReadInt32();
            Vector3 position = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
            Quaternion rotation = new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
            double stamp = reader.ReadDouble();
            if (isServer)
            {
                Buffer.Add(new Buffered(frame, owner, group));
                Forward(frame, owner);
            }

            Object prefab = EngineHost.LoadAsset(path);
            if (prefab == null)
            {
                Debug.LogError("Network.Instantiate: no prefab registered under '" + path + "'");
                return;
            }

            Spawn(prefab, key, owner, group, position, rotation, new NetworkMessageInfo(PlayerOf(owner), stamp));
        }

        private static void ReceiveState(byte[] frame, BinaryReader reader)
        {
            string key = reader.ReadString();
            int sender = reader.ReadInt32();
            double stamp = reader.ReadDouble();
            byte[] data = reader.ReadBytes(reader.ReadInt32());
            if (isServer)
            {
                Forward(frame, sender);
            }

            NetworkView view = Find(key);
            if (view != null && !view.isMine)
            {
                Serialize(view, new BitStream(data), new NetworkMessageInfo(PlayerOf(sender), stamp));
            }
        }

        private static Object Spawn(Object prefab, string key, int owner, int group, Vector3 position, Quaternion rotation, NetworkMessageInfo info)
        {
            Object copy;
            instantiating = true;
            try
            {
                copy = Object.Instantiate(prefab, position, rotation);
            }
            finally
            {
                instantiating = false;
            }

            Component component = copy as Component;
            GameObject gameObject = component != null ? component.gameObject : (GameObject)copy;
            NetworkView view = gameObject.GetComponent<NetworkView>();
            if (view != null)
            {
                view.group = group;
                Ids[view] = new ViewId(key, owner);
            }

            foreach (Component script in gameObject.Components.ToArray())
            {
                EngineHost.SendEngineMessage(script, "OnNetworkInstantiate", info);
            }

            return copy;
        }

        private static void DestroyOwnedBy(int owner)
        {
            foreach (KeyValuePair<NetworkView, ViewId> pair in new List<KeyValuePair<NetworkView, ViewId>>(Ids))
            {
                if (pair.Value.Owner == owner && pair.Key != null)
                {
                    Object.Destroy(pair.Key.gameObject);
                }
            }
        }

        /// <summary>Numbers the scene's views that have no id yet, in scene order, under the level prefix; forgets destroyed ones</summary>
        private static void NumberSceneViews()
        {
            foreach (NetworkView view in new List<NetworkView>(Ids.Keys))
            {
                if (view == null)
                {
                    Ids.Remove(view);
                }
            }

            if (instantiating)
            {
                return;
            }

            foreach (NetworkView view in EngineHost.FindAll<NetworkView>())
            {
                if (!Ids.ContainsKey(view))
                {
                    Ids[view] = new ViewId("s" + levelPrefix + "." + ++sceneViews, -1);
                }
            }
        }

        private static string KeyOf(NetworkView view)
        {
            if (!Ids.ContainsKey(view))
            {
                NumberSceneViews();
            }

            return Ids[view].Key;
        }

        private static NetworkView Find(string key)
        {
            foreach (KeyValuePair<NetworkView, ViewId> pair in Ids)
            {
                if (pair.Value.Key == key && pair.Key != null)
                {
                    return pair.Key;
                }
            }

            return null;
        }

        private static NetworkPlayer PlayerOf(int index)
        {
            if (index == me.Index)
            {
                return me;
            }

            Peer peer = Peers.Find(candidate => candidate.Player.Index == index);
            return peer != null ? peer.Player : new NetworkPlayer(index, null, 0);
        }

        /// <summary>Calls the method marked [RPC] of that name on each script of the view's object</summary>
        private static void Invoke(NetworkView view, string name, object[] args, NetworkMessageInfo info)
        {
            bool found = false;
            foreach (Component component in view.gameObject.Components.ToArray())
            {
                MethodInfo method = component is MonoBehaviour ? EngineHost.FindMessage(component.GetType(), name) : null;
                if (method == null || !method.IsDefined(typeof(RPC), true))
                {
                    continue;
                }

                found = true;
                object[] call = args;
                if (method.GetParameters().Length == args.Length + 1)
                {
                    call = new object[args.Length + 1];
                    args.CopyTo(call, 0);
                    call[args.Length] = info;
                }

                try
                {
                    EngineHost.SendEngineMessage(component, name, call);
                }
                catch (ArgumentException exception)
                {
                    EngineHost.Report(exception);
                }
            }

            if (!found)
            {
                Debug.LogError("RPC call failed because the function '" + name + "' does not exist in any script attached to '" + view.name + "'");
            }
        }

        private static void Serialize(NetworkView view, BitStream stream, NetworkMessageInfo info)
        {
            foreach (Component component in view.gameObject.Components.ToArray())
            {
                // Every script on the object that has OnSerializeNetworkView is called, unlike
                // Unity, which calls it only on the view's observed component.
                if (component is MonoBehaviour && EngineHost.FindMessage(component.GetType(), "OnSerializeNetworkView") != null)
                {
                    EngineHost.SendEngineMessage(component, "OnSerializeNetworkView", new object[] { stream, info });
                }
            }
        }

        /// <summary>
        /// State goes out on every Pump, so once per frame, unlike Unity, which sends it at
        /// Network.sendRate, 15 times a second by default.
        /// </summary>
        private static void SendStates()
        {
            if (!isServer && !isClient)
            {
                return;
            }

            foreach (KeyValuePair<NetworkView, ViewId> pair in new List<KeyValuePair<NetworkView, ViewId>>(Ids))
            {
                NetworkView view = pair.Key;
                if (view == null || !view.enabled || !view.gameObject.active || !IsMine(view) || MutedGroups.Contains(view.group))
                {
                    continue;
                }

                double stamp = time;
                BitStream stream = new BitStream();
                Serialize(view, stream, new NetworkMessageInfo(me, stamp));
                byte[] data = stream.ToArray();
                if (data.Length > 0)
                {
                    Forward(Frame(State, writer =>
                    {
                        writer.Write(pair.Value.Key);
                        writer.Write(me.Index);
                        writer.Write(stamp);
                        writer.Write(data.Length);
                        writer.Write(data);
                    }), me.Index);
                }
            }
        }

        private static byte[] Frame(byte type, Action<BinaryWriter> write)
        {
            MemoryStream memory = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(memory);
            writer.Write(type);
            write(writer);
            writer.Flush();
            return memory.ToArray();
        }

        /// <summary>Writes an RPC argument with its type: the types an RPC may carry</summary>
        private static void Write(BinaryWriter writer, object value)
        {
            if (value is int)
            {
                writer.Write((byte)1);
                writer.Write((int)value);
            }
            else if (value is float)
            {
                writer.Write((byte)2);
                writer.Write((float)value);
            }
            else if (value is string)
            {
                writer.Write((byte)3);
                writer.Write((string)value);
            }
            else if (value is bool)
            {
                writer.Write((byte)4);
                writer.Write((bool)value);
            }
            else if (value is Vector3)
            {
                writer.Write((byte)5);
                Write(writer, (Vector3)value);
            }
            else if (value is Quaternion)
            {
                writer.Write((byte)6);
                Write(writer, (Quaternion)value);
            }
            else if (value is NetworkPlayer)
            {
                NetworkPlayer networkPlayer = (NetworkPlayer)value;
                writer.Write((byte)7);
                writer.Write(networkPlayer.Index);
                writer.Write(networkPlayer.ipAddress);
                writer.Write(networkPlayer.port);
            }
            else if (value == null)
            {
                writer.Write((byte)0);
            }
            else
            {
                throw new ArgumentException("An RPC cannot send a value of type " + value.GetType());
            }
        }

        private static void Write(BinaryWriter writer, Vector3 value)
        {
            writer.Write(value.x);
            writer.Write(value.y);
            writer.Write(value.z);
        }

        private static void Write(BinaryWriter writer, Quaternion value)
        {
            writer.Write(value.x);
            writer.Write(value.y);
            writer.Write(value.z);
            writer.Write(value.w);
        }

        private static object Read(BinaryReader reader)
        {
            switch (reader.ReadByte())
            {
                case 1:
                    return reader.ReadInt32();
                case 2:
                    return reader.ReadSingle();
                case 3:
                    return reader.ReadString();
                case 4:
                    return reader.ReadBoolean();
                case 5:
                    return new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                case 6:
                    return new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                case 7:
                    return new NetworkPlayer(reader.ReadInt32(), reader.ReadString(), reader.ReadInt32());
                default:
                    return null;
            }
        }

        /// <summary>A call or instantiation the server replays to clients that connect later</summary>
        private sealed class Buffered
        {
            internal Buffered(byte[] frame, int sender, int group)
            {
                Frame = frame;
                Sender = sender;
                Group = group;
            }

            internal byte[] Frame { get; private set; }

            internal int Sender { get; private set; }

            internal int Group { get; private set; }
        }

        /// <summary>The id a view has on every peer, and the peer that owns it (-1: the server owns the scene's views)</summary>
        private sealed class ViewId
        {
            internal ViewId(string key, int owner)
            {
                Key = key;
                Owner = owner;
            }

            internal string Key { get; private set; }

            internal int Owner { get; private set; }
        }
    }
}
