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
        private static Dictionary<string, string> map;

        /// <summary>The address to use for the named one; an address not in the map is kept</summary>
        public static string Host(string host)
        {
            string target;
            if (!Map.TryGetValue(host, out target))
            {
                return host;
            }

            int colon = target.IndexOf(':');
            return colon < 0 ? target : target.Substring(0, colon);
        }

        /// <summary>The port to use for the named address and port</summary>
        public static int Port(string host, int port)
        {
            string target;
            if (!Map.TryGetValue(host, out target))
            {
                return port;
            }

            int colon = target.IndexOf(':');
            return colon < 0 ? port : int.Parse(target.Substring(colon + 1));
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

        private static Dictionary<string, string> Map
        {
            get
            {
                // Threads of the network and of web requests ask at once: none may see a half-filled map.
                lock (typeof(AddressMap))
                {
                    if (map == null)
                    {
                        map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        Add(DefaultMap);
                        Add(Environment.GetEnvironmentVariable("GAME_ADDRESS_MAP"));
                    }

                    return map;
                }
            }
        }

        private static void Add(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            foreach (string entry in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = entry.Split('=');
                map[pair[0].Trim()] = pair[1].Trim();
            }
        }
    }
}
