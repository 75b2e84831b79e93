// Stand-in setting: the fixed addresses the game names (its master servers and web services) are mapped to
// this machine, so that no run or test reaches them. GAME_ADDRESS_MAP overrides the map, e.g.
// "203.0.113.10=127.0.0.1,server.example=127.0.0.1:18080" (a port after the address replaces the
// port the game names).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Where each address the game names really goes</summary>
    public static class AddressMap
    {
        private const string DefaultMap = "203.0.113.10=127.0.0.1,203.0.113.20=127.0.0.1,server.example=127.0.0.1:18080,server.scores.example=127.0.0.1:18080";
        private static readonly Dictionary<string, string> Map = Read(DefaultMap + "," + Environment.GetEnvironmentVariable("GAME_ADDRESS_MAP"));

        /// <summary>The address to use for the named one; an address not in the map is kept</summary>
        public static string Host(string host)
        {
            string target;
            return Map.TryGetValue(host, out target) ? target.Split(':')[0] : host;
        }

        /// <summary>The port to use for the named address and port</summary>
        public static int Port(string host, int port)
        {
            string target;
            return Map.TryGetValue(host, out target) && target.Contains(":") ? int.Parse(target.Split(':')[1]) : port;
        }

        /// <summary>An http address with its host and port mapped</summary>
        public static string Url(string url)
        {
            UriBuilder builder = new UriBuilder(url);
            string host = builder.Host;
            builder.Port = Port(host, builder.Port);
            builder.Host = Host(host);
            return builder.Uri.ToString();
        }

        private static Dictionary<string, string> Read(string text)
        {
            Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string entry in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = entry.Split('=');
                map[pair[0].Trim()] = pair[1].Trim();
            }

            return map;
        }
    }
}
