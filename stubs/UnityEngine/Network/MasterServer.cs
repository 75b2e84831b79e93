// Stand-in for the Unity engine's master server client (MasterServer, HostData, MasterServerEvent), Ping and
// the handheld's network settings. The master server is the servers stand-in, reached over TCP through
// AddressMap; a registration holds its connection open until the host unregisters or goes. Answers reach
// the scripts at the next frame (OnMasterServerEvent, OnFailedToConnectToMasterServer).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>The master server that lists game hosts</summary>
    public static class MasterServer
    {
        private static readonly ConcurrentQueue<Action> Events = new ConcurrentQueue<Action>();
        private static HostData[] hosts = new HostData[0];
        private static TcpClient registration;
        private static BinaryWriter registrationWriter;

        /// <summary>Until the game names its own, the engine's default master server: here the stand-in's</summary>
        static MasterServer()
        {
            ipAddress = "127.0.0.1";
            port = 23466;
        }

        /// <summary>Address of the master server</summary>
        public static string ipAddress { get; set; }

        /// <summary>Port of the master server</summary>
        public static int port { get; set; }

        /// <summary>Whether this host says it is a dedicated server: its own player is then not counted</summary>
        public static bool dedicatedServer { get; set; }

        /// <summary>Registers the running server; OnMasterServerEvent tells how it went</summary>
        public static void RegisterHost(string gameTypeName, string gameName, string comment)
        {
            UnregisterHost();
            if (!Network.isServer)
            {
                Tell(MasterServerEvent.RegistrationFailedNoServer);
                return;
            }

            TcpClient client = Open();
            if (client == null)
            {
                return;
            }

            try
            {
                BinaryWriter writer = new BinaryWriter(client.GetStream());
                writer.Write("register");
                writer.Write(gameTypeName ?? string.Empty);
                writer.Write(gameName ?? string.Empty);
                writer.Write(comment ?? string.Empty);
                writer.Write(Network.player.ipAddress);
                writer.Write(Network.player.port);
                writer.Write(Players(Network.connections.Length));
                MasterServerEvent answer = (MasterServerEvent)Enum.Parse(typeof(MasterServerEvent), new BinaryReader(client.GetStream()).ReadString());
                if (answer == MasterServerEvent.RegistrationSucceeded)
                {
                    registration = client;
                    registrationWriter = writer;
                }
                else
                {
                    client.Close();
                }

                Tell(answer);
            }
            catch (IOException)
            {
                client.Close();
                Failed();
            }
        }

        /// <summary>Removes this host from the list</summary>
        public static void UnregisterHost()
        {
            if (registration == null)
            {
                return;
            }

            Send("unregister", null);
            registration.Close();
            registration = null;
        }

        /// <summary>Asks for the hosts of a game type; HostListReceived follows</summary>
        public static void RequestHostList(string gameTypeName)
        {
            TcpClient client = Open();
            if (client == null)
            {
                return;
            }

            try
            {
                BinaryWriter writer = new BinaryWriter(client.GetStream());
                writer.Write("list");
                writer.Write(gameTypeName ?? string.Empty);
                BinaryReader reader = new BinaryReader(client.GetStream());
                HostData[] list = new HostData[reader.ReadInt32()];
                for (int i = 0; i < list.Length; i++)
                {
                    list[i] = new HostData { comment = reader.ReadString(), connectedPlayers = reader.ReadInt32(), ip = reader.ReadString(), port = reader.ReadInt32() };
                }

                hosts = list;
                Tell(MasterServerEvent.HostListReceived);
            }
            catch (IOException)
            {
                Failed();
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>The hosts received last</summary>
        public static HostData[] PollHostList()
        {
            return hosts;
        }

        /// <summary>Forgets the hosts received</summary>
        public static void ClearHostList()
        {
            hosts = new HostData[0];
        }

        /// <summary>Tells the master server how many players the registered host has</summary>
        internal static void PlayersChanged(int connections)
        {
            Send("players", Players(connections));
        }

        internal static void Pump()
        {
            Action due;
            while (Events.TryDequeue(out due))
            {
                due();
            }
        }

        /// <summary>Ends the registration. The address, the hosts and answers not yet delivered stay for the next
        /// run, whose scripts' static state holds on to them</summary>
        internal static void Reset()
        {
            UnregisterHost();
        }

        private static int Players(int connections)
        {
            return connections + (dedicatedServer ? 0 : 1);
        }

        private static void Send(string command, int? value)
        {
            if (registration == null)
            {
                return;
            }

            try
            {
                registrationWriter.Write(command);
                if (value.HasValue)
                {
                    registrationWriter.Write(value.Value);
                }
            }
            catch (IOException)
            {
            }
        }

        private static TcpClient Open()
        {
            TcpClient client = new TcpClient { ReceiveTimeout = 5000 };
            try
            {
                if (client.ConnectAsync(AddressMap.Host(ipAddress), AddressMap.Port(ipAddress, port)).Wait(5000))
                {
                    return client;
                }
            }
            catch (Exception)
            {
            }

            client.Close();
            Failed();
            return null;
        }

        private static void Failed()
        {
            Events.Enqueue(() => Network.SendToScripts("OnFailedToConnectToMasterServer", NetworkConnectionError.ConnectionFailed));
        }

        private static void Tell(MasterServerEvent masterServerEvent)
        {
            Events.Enqueue(() => Network.SendToScripts("OnMasterServerEvent", masterServerEvent));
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

        internal string ip { get; set; }

        internal int port { get; set; }
    }

    /// <summary>A ping of an address; the answer comes in the background</summary>
    public sealed class Ping
    {
        private readonly System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
        private volatile bool done;
        private volatile int roundTrip = -1;

        public Ping(string address)
        {
            Task.Run(() =>
            {
                try
                {
                    PingReply reply = ping.Send(AddressMap.Host(address), 1000);
                    if (reply.Status == IPStatus.Success)
                    {
                        roundTrip = (int)reply.RoundtripTime;
                        done = true;
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>True once the answer came</summary>
        public bool isDone
        {
            get { return done; }
        }

        /// <summary>Round trip in milliseconds, -1 until the answer</summary>
        public int time
        {
            get { return roundTrip; }
        }

        /// <summary>Stops the ping</summary>
        public void DestroyPing()
        {
            ping.Dispose();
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
