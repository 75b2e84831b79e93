// Stand-in part of the Unity engine's legacy networking: one TCP connection between two programs, carrying
// frames of bytes (each with its length first); a thread reads them and hands them to Network's queue.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UnityEngine
{
    /// <summary>A connection to another program of the game</summary>
    internal sealed class Peer
    {
        private readonly object sendLock = new object();
        private TcpClient client;
        private BinaryWriter writer;
        private bool closed;

        internal Peer(int session)
        {
            Session = session;
        }

        /// <summary>The network session the connection belongs to; what arrives for an older one is dropped</summary>
        internal int Session { get; private set; }

        /// <summary>The program at the other end</summary>
        internal NetworkPlayer Player { get; set; }

        /// <summary>This end's address and port</summary>
        internal IPEndPoint Local { get; private set; }

        /// <summary>The other end's address and port</summary>
        internal IPEndPoint Remote { get; private set; }

        /// <summary>Takes an open connection and starts reading it</summary>
        internal void Open(TcpClient connection)
        {
            client = connection;
            client.NoDelay = true;
            Local = (IPEndPoint)client.Client.LocalEndPoint;
            Remote = (IPEndPoint)client.Client.RemoteEndPoint;
            writer = new BinaryWriter(client.GetStream());
            new Thread(Read) { IsBackground = true }.Start();
        }

        /// <summary>Sends one frame; a broken connection is reported by the reading thread</summary>
        internal void Send(byte[] frame)
        {
            lock (sendLock)
            {
                if (closed)
                {
                    return;
                }

                try
                {
                    writer.Write(frame.Length);
                    writer.Write(frame);
                    writer.Flush();
                }
                catch (Exception exception) when (exception is IOException || exception is ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>Stops sending; the other end reads what was sent, then both ends close</summary>
        internal void Close()
        {
            lock (sendLock)
            {
                closed = true;
                try
                {
                    Socket socket = client != null ? client.Client : null;
                    if (socket != null)
                    {
                        socket.Shutdown(SocketShutdown.Send);
                    }
                }
                catch (Exception exception) when (exception is SocketException || exception is ObjectDisposedException)
                {
                }
            }
        }

        private void Read()
        {
            try
            {
                BinaryReader reader = new BinaryReader(client.GetStream());
                while (true)
                {
                    byte[] frame = reader.ReadBytes(reader.ReadInt32());
                    Network.Post(this, frame);
                }
            }
            catch (Exception exception) when (exception is IOException || exception is ObjectDisposedException)
            {
                client.Close();
                Network.Post(this, null);
            }
        }
    }
}
