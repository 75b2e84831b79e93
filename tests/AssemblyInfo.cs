using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Xunit;

// The engine stand-in keeps one scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' own servers take ports that nothing else holds, so that a servers stand-in or a game running on
/// the README's ports is no hindrance.
/// </summary>
internal static class FreePorts
{
    /// <summary>
    /// As the tests start: the servers stand-in of the tests on free ports, through GAME_ADDRESS_MAP, which the
    /// engine stand-in reads here and the game programs the tests start inherit.
    /// </summary>
    [ModuleInitializer]
    internal static void MapTheServers()
    {
        int[] ports = Take(2);
        string master = "127.0.0.1:" + ports[0], web = "127.0.0.1:" + ports[1];
        Environment.SetEnvironmentVariable("GAME_ADDRESS_MAP", "203.0.113.10=" + master + ",203.0.113.20=" + master + ",server.example=" + web + ",server.scores.example=" + web);
    }

    /// <summary>Ports on this machine that nothing holds now</summary>
    internal static int[] Take(int count)
    {
        TcpListener[] listeners = Enumerable.Range(0, count).Select(i => new TcpListener(IPAddress.Loopback, 0)).ToArray();
        foreach (TcpListener listener in listeners)
        {
            listener.Start();
        }

        int[] ports = listeners.Select(listener => ((IPEndPoint)listener.LocalEndpoint).Port).ToArray();
        foreach (TcpListener listener in listeners)
        {
            listener.Stop();
        }

        return ports;
    }
}
