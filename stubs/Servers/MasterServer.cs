// Stand-in for the game's master server, on 127.0.0.1 port 23466 ("--master-port <n>"): it keeps each host
// registered to it for as long as the host's connection stays open or until it unregisters, and answers host
// lists by game type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Servers
{
    /// <summary>The master server: registrations and host lists</summary>
    internal static class MasterServer
    {
        private static readonly List<Host> Hosts = new List<Host>();
        private static TcpListener listener;

        /// <summary>Starts listening, once per process</summary>
        internal static void Start(int port)
        {
            lock (Hosts)
            {
                if (listener != null)
                {
                    return;
                }

                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
            }

            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("Master server on 127.0.0.1:" + port);
        }

        /// <summary>Answers one connection's requests; a host it registered goes when it closes</summary>
        private static void Serve(TcpClient client)
        {
            Host registered = null;
            try
            {
                BinaryReader reader = new BinaryReader(client.GetStream());
                BinaryWriter writer = new BinaryWriter(client.GetStream());
                while (true)
                {
                    string command = reader.ReadString();
                    if (command == "register")
                    {
                        Remove(registered);
                        Host host = new Host { GameType = reader.ReadString(), Name = reader.ReadString(), Comment = reader.ReadString(), Ip = reader.ReadString(), Port = reader.ReadInt32(), Players = reader.ReadInt32() };
                        string answer = host.Name.Length == 0 ? "RegistrationFailedGameName" : host.GameType.Length == 0 ? "RegistrationFailedGameType" : "RegistrationSucceeded";
                        if (answer == "RegistrationSucceeded")
                        {
                            registered = host;
                            lock (Hosts)
                            {
                                Hosts.Add(host);
                            }

                            Console.WriteLine("Registered {0} at {1}:{2}: {3}", host.Name, host.Ip, host.Port, host.Comment);
                        }

                        writer.Write(answer);
                    }
                    else if (command == "players")
                    {
                        int players = reader.ReadInt32();
                        lock (Hosts)
                        {
                            if (registered != null)
                            {
                                registered.Players = players;
                            }
                        }
                    }
                    else if (command == "unregister")
                    {
                        Remove(registered);
                        registered = null;
                    }
                    else if (command == "list")
                    {
                        string gameType = reader.ReadString();
                        List<Host> list;
                        lock (Hosts)
                        {
                            list = Hosts.FindAll(host => host.GameType == gameType);
                            writer.Write(list.Count);
                            foreach (Host host in list)
                            {
                                writer.Write(host.Comment);
                                writer.Write(host.Players);
                                writer.Write(host.Ip);
                                writer.Write(host.Port);
                            }
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                Remove(registered);
                client.Close();
            }
        }

        private static void Remove(Host host)
        {
            if (host == null)
            {
                return;
            }

            lock (Hosts)
            {
                Hosts.Remove(host);
            }

            Console.WriteLine("Unregistered " + host.Name);
        }

        /// <summary>A registered host</summary>
        private sealed class Host
        {
            public string GameType;
            public string Name;
            public string Comment;
            public string Ip;
            public int Port;
            public int Players;
        }
    }
}
