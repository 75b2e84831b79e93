// Stand-in for the Unity engine's Debug: log lines go to the standard error stream.
using System;

namespace UnityEngine
{
    /// <summary>The log</summary>
    public static class Debug
    {
        /// <summary>Writes a message to the log</summary>
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        /// <summary>Writes an error to the log</summary>
        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }
}
