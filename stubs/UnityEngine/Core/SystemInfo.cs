// Stand-in for the Unity engine's SystemInfo: the device's own id, made from this machine.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    /// <summary>The device the game runs on</summary>
    public static class SystemInfo
    {
        /// <summary>
        /// This device's id: a hash of the machine id its operating system keeps (/etc/machine-id), else of the
        /// machine's name; the same for every run and every prefs file on this machine
        /// </summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                const string MachineIdFile = "/etc/machine-id";
                string machine = File.Exists(MachineIdFile) ? File.ReadAllText(MachineIdFile).Trim() : string.Empty;
                if (machine.Length == 0)
                {
                    machine = Environment.MachineName;
                }

                return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(machine))).ToLowerInvariant();
            }
        }
    }
}
