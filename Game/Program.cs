using System;
using Scripts.Utils;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// The start: does the engine's part (scenes, prefabs, frames) and reads typed commands from
    /// standard input. The command line goes to the game untouched: with a name, a player count and
    /// a stake it runs a dedicated server, with one number a tournament server.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Host.Configure();
            AutoLoadedServer.Initialize();
            Host.Boot();

            Commands commands = new Commands(Console.Out);
            string line;
            while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
            {
                commands.Run(line);
            }

            if (AutoLoadedServer.IsAutoLoadedServer || AutoLoadedServer.TournamentGameId > 0)
            {
                // A dedicated server has no player at the keyboard: it runs until it quits (a tournament
                // server also while it waits for its game's details).
                while (!EngineHost.QuitRequested)
                {
                    Host.RunRealTimeFrame();
                }
            }

            return 0;
        }
    }
}
