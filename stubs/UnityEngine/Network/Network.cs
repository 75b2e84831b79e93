// Stand-in for the Unity engine's legacy networking (Network, NetworkView, MasterServer, Ping…): declared so
// that the game builds; with no connection started, nothing is sent and no peer is found.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>The legacy high-level network</summary>
    public static class Network
    {
        /// <summary>True on a running server</summary>
        public static bool isServer { get; private set; }

        /// <summary>True on a client connected to a server</summary>
        public static bool isClient { get; private set; }

        /// <summary>Network time in seconds</summary>
        public static double time
        {
            get { return Time.time; }
        }

        /// <summary>This peer</summary>
        public static NetworkPlayer player
        {
            get { return new NetworkPlayer(); }
        }

        /// <summary>The connected peers</summary>
        public static NetworkPlayer[] connections
        {
            get { return new NetworkPlayer[0]; }
        }

        /// <summary>Whether incoming messages are handled</summary>
        public static bool isMessageQueueRunning { get; set; }

        /// <summary>Password a client must give to connect</summary>
        public static string incomingPassword { get; set; }

        /// <summary>Whether connections go through the proxy server</summary>
        public static bool useProxy { get; set; }

        /// <summary>Address of the proxy server</summary>
        public static string proxyIP { get; set; }

        /// <summary>Port of the proxy server</summary>
        public static int proxyPort { get; set; }

        /// <summary>Starts a server: not available in this stand-in yet</summary>
        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            return NetworkConnectionError.CreateSocketOrThreadFailure;
        }

        /// <summary>Connects to a server: not available in this stand-in yet</summary>
        public static NetworkConnectionError Connect(string IP, int remotePort)
        {
            return Connect(IP, remotePort, string.Empty);
        }

        /// <summary>Connects to a server with a password: not available in this stand-in yet</summary>
        public static NetworkConnectionError Connect(string IP, int remotePort, string password)
        {
            return NetworkConnectionError.CreateSocketOrThreadFailure;
        }

        /// <summary>Connects to a host of the master server's list: not available in this stand-in yet</summary>
        public static NetworkConnectionError Connect(HostData hostData, string password)
        {
            return NetworkConnectionError.CreateSocketOrThreadFailure;
        }

        /// <summary>Closes every connection</summary>
        public static void Disconnect()
        {
            isServer = false;
            isClient = false;
        }

        /// <summary>Instantiates a prefab on every peer: here only, as no peer is connected in this stand-in yet</summary>
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            return Object.Instantiate(prefab, position, rotation);
        }

        /// <summary>True when this machine has a public address</summary>
        public static bool HavePublicAddress()
        {
            return false;
        }

        /// <summary>Destroys the objects a peer instantiated over the network</summary>
        public static void DestroyPlayerObjects(NetworkPlayer playerID)
        {
        }

        /// <summary>Removes a peer's buffered calls</summary>
        public static void RemoveRPCs(NetworkPlayer playerID)
        {
        }

        /// <summary>Removes the buffered calls of a group</summary>
        public static void RemoveRPCsInGroup(int group)
        {
        }

        /// <summary>Sets the prefix of the network views of the next level</summary>
        public static void SetLevelPrefix(int prefix)
        {
        }

        /// <summary>Turns sending of a group on or off</summary>
        public static void SetSendingEnabled(int group, bool enabled)
        {
        }

        internal static void Pump()
        {
        }

        internal static void Reset()
        {
            isServer = false;
            isClient = false;
        }
    }

    /// <summary>A peer of the network</summary>
    public struct NetworkPlayer
    {
        /// <summary>Unique id of the peer</summary>
        public string guid
        {
            get { return string.Empty; }
        }

        /// <summary>Address of the peer</summary>
        public string ipAddress
        {
            get { return string.Empty; }
        }

        /// <summary>Port of the peer</summary>
        public int port
        {
            get { return 0; }
        }

        /// <summary>Address of the peer as seen from outside</summary>
        public string externalIP
        {
            get { return string.Empty; }
        }
    }

    /// <summary>What the network tells about a message</summary>
    public struct NetworkMessageInfo
    {
        /// <summary>Who sent the message</summary>
        public NetworkPlayer sender { get; internal set; }

        /// <summary>When the message was sent, in network time</summary>
        public double timestamp { get; internal set; }
    }

    /// <summary>A component whose object the network knows by id</summary>
    public sealed class NetworkView : Behaviour
    {
        /// <summary>Group of the view's messages</summary>
        public int group { get; set; }

        /// <summary>True when this peer owns the view</summary>
        public bool isMine
        {
            get { return !Network.isClient; }
        }

        /// <summary>Calls a method on the view's object on other peers</summary>
        public void RPC(string name, RPCMode mode, params object[] args)
        {
            Debug.LogError("Can't send RPC function since no connection was started");
        }

        /// <summary>Calls a method on the view's object on one peer</summary>
        public void RPC(string name, NetworkPlayer target, params object[] args)
        {
            Debug.LogError("Can't send RPC function since no connection was started");
        }
    }

    /// <summary>Whom a remote call goes to</summary>
    public enum RPCMode
    {
        Server,
        Others,
        OthersBuffered,
        All,
        AllBuffered
    }

    /// <summary>A stream of state sent with OnSerializeNetworkView</summary>
    public sealed class BitStream
    {
        /// <summary>True when this peer writes the stream</summary>
        public bool isWriting { get; internal set; }

        public void Serialize(ref bool value)
        {
        }

        public void Serialize(ref short value)
        {
        }

        public void Serialize(ref Vector3 value)
        {
        }

        public void Serialize(ref Quaternion value)
        {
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

    /// <summary>The master server that lists game hosts</summary>
    public static class MasterServer
    {
        /// <summary>Address of the master server</summary>
        public static string ipAddress { get; set; }

        /// <summary>Port of the master server</summary>
        public static int port { get; set; }

        /// <summary>Whether this host says it is a dedicated server</summary>
        public static bool dedicatedServer { get; set; }

        /// <summary>Registers this host</summary>
        public static void RegisterHost(string gameTypeName, string gameName, string comment)
        {
        }

        /// <summary>Removes this host from the list</summary>
        public static void UnregisterHost()
        {
        }

        /// <summary>Asks for the hosts of a game type</summary>
        public static void RequestHostList(string gameTypeName)
        {
        }

        /// <summary>The hosts received so far</summary>
        public static HostData[] PollHostList()
        {
            return new HostData[0];
        }

        /// <summary>Forgets the hosts received</summary>
        public static void ClearHostList()
        {
        }
    }

    /// <summary>Events of the master server</summary>
    public enum MasterServerEvent
    {
        RegistrationFailedGameName,
        RegistrationFailedGameType,
        RegistrationFailedNoServer,
        RegistrationSucceeded,
        HostListReceived
    }

    /// <summary>A host of the master server's list</summary>
    public sealed class HostData
    {
        /// <summary>The host's comment</summary>
        public string comment { get; set; }

        /// <summary>Players connected to the host</summary>
        public int connectedPlayers { get; set; }
    }

    /// <summary>A ping of an address</summary>
    public sealed class Ping
    {
        public Ping(string address)
        {
            time = -1;
        }

        /// <summary>True once the answer came</summary>
        public bool isDone { get; private set; }

        /// <summary>Round trip in milliseconds</summary>
        public int time { get; private set; }

        /// <summary>Stops the ping</summary>
        public void DestroyPing()
        {
        }
    }

    /// <summary>Settings of a handheld</summary>
    public static class iPhoneSettings
    {
        /// <summary>How the internet can be reached</summary>
        public static iPhoneNetworkReachability internetReachability
        {
            get { return iPhoneNetworkReachability.ReachableViaWiFiNetwork; }
        }
    }

    /// <summary>How the internet can be reached</summary>
    public enum iPhoneNetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaWiFiNetwork
    }
}
