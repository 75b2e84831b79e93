/*
 * Configures and starts a dedicated or tournament game server from command-line arguments.
 * Initialize reads the arguments once and sets the static server settings and Options. For a
 * tournament it first fetches the game details from the game center and only then marks the server
 * as auto-loaded. Repeated calls to Update then create the online server and, once it runs, load
 * the game a single time. A tournament game loads only after TournamentServerCreated has reported
 * the server's address and received a successful reply.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;
using Irrelevant.Assets.Scripts.Utils.Network;
using Plugins.GameCenter;
using Plugins.GameCenter.Web;
using Plugins.Json;
using TournamentUtils.Models;
using UnityEngine;
using UnityUtils;

namespace Scripts.Utils
{
    public static class AutoLoadedServer
    {
        private const int ServerStartPort = 10000;

        private static bool isAutoGameLoaded;
        private static Level map;

        public static ComplexityDegree BotComplexityDegree { get; private set; }
        public static bool IsAutoLoadedServer { get; private set; }
        public static Level Map { get { return map; } }
        public static int ServerPort { get; private set; }
        public static Rank ServerRank { get; private set; }
        public static TournamentGame TournamentGame { get; private set; }
        public static int TournamentGameId { get; private set; }

        public static void ChangeMap()
        {
            map = LevelHelper.GetNewMap(map);
        }

        public static void Initialize()
        {
            // Only standalone, non-web builds read arguments; elsewhere the empty array leaves
            // every setting at its default. args[0] is the program path, so real arguments start
            // at index 1.
            var args = Version.IsStandalone && !Version.IsWeb ? Environment.GetCommandLineArgs() : new string[0];
            // Four or more entries mean a dedicated server: name, player limit and round stake.
            // Convert.ToInt32 throws on non-numeric values.
            if (args.Length >= 4)
            {
                //Since unity don't pass secord argument.
                Options.NewServerName = args[1];
                Options.MaxPlayersWithoutServerCurrent = Convert.ToInt32(args[2]);
                Options.RoundStake = Convert.ToInt32(args[3]);
                IsAutoLoadedServer = true;
            }
            else if (args.Length >= 2)
            {
                TournamentGameId = Parser.To<int>(args[1]);
                if (TournamentGameId > 0)
                {
                    LoadTournamentDetails();
                }
            }

            // Settings not given on the command line default to complexity 100, rank 3, map 1,
            // port 10000 and game type 0.
            BotComplexityDegree = (ComplexityDegree)(args.Length >= 5 ? Convert.ToInt32(args[4]) : 100);
            ServerRank = (Rank)(args.Length >= 6 ? Convert.ToInt32(args[5]) : 3);
            map = (Level)(args.Length >= 8 ? Convert.ToInt32(args[7]) : 1);
            ServerPort = args.Length >= 9 ? Convert.ToInt32(args[8]) : ServerStartPort;
            Options.GameType = (GameType)(args.Length >= 10 ? Convert.ToInt32(args[9]) : 0);
            // Creates a pilot only if the server is already flagged as auto-loaded; the tournament
            // path makes this call again once its details arrive.
            CreateServerPilot();
        }

        public static void TournamentServerCreated(OnlineServerInformation information)
        {
            GameCenterRequests.MarkGameServerAsStarted(TournamentGameId, information.IpAddress, information.Port,
                (request, result) =>
                    {
                        var value = JsonUtils.DeserializeJsonBase<JsonBase>(result);
                        // On success TournamentGame.Server is set, which UpdateStartedAutoServer
                        // waits for before loading the game. On error the application quits.
                        if (!((JsonBase)value).HasError)
                        {
                            TournamentGame.Server = new TournamentServer
                                {
                                    IpAddress = information.IpAddress,
                                    Port = information.Port
                                };
                        }
                        else
                        {
                            UnityBehaviour.WriteToLog("Start tournament error:" + value.Error);
                            Application.Quit();
                        }
                    });
        }

        public static void Update()
        {
            if (IsAutoLoadedServer)
            {
                // Both checks run in the same call, so a server that has just started is handled
                // without waiting for the next Update.
                if (false == NetworkManager.IsOnlineServerStarted)
                {
                    if (NetworkManager.CanCreateOnlineGame)
                    {
                        StartAutoServer();
                    }
                    else
                    {
                        NetworkManager.CheckInternetAvailability(0);
                    }
                }

                if (true == NetworkManager.IsOnlineServerStarted)
                {
                    UpdateStartedAutoServer();
                }
            }
        }

        /// <summary>
        /// A dedicated or tournament server needs a pilot with a helicopter before a game can load, so
        /// one is created on first run.
        /// </summary>
        private static void CreateServerPilot()
        {
            // An existing pilot is kept and nothing is bought.
            if (IsAutoLoadedServer && Profile.Pilot == null)
            {
                PilotHelper.CreateNewPilot("AutoPilot");
                ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
            }
        }

        private static void DisableSound()
        {
            Profile.ProfileData.SoundVolume = 0;
        }

        private static void LoadTournamentDetails()
        {
            GameCenterRequests.GetGameDetails(TournamentGameId, (request, s) =>
                {
                    var game = JsonUtils.DeserializeJsonBase<TournamentGame>(s);

                    if (game.HasError)
                    {
                        UnityBehaviour.WriteToLog("Get tournament details error:" + game.Error);
                        IsAutoLoadedServer = false;
                        Application.Quit();
                    }
                    else
                    {
                        // A tournament always uses MexicanGulf on port 40012, is named after the
                        // game id and has room for exactly its listed players.
                        TournamentGame = game;
                        map = Level.MexicanGulf;
                        ServerPort = 40012;
                        Options.NewServerName = "Tournament" + TournamentGame.Id;
                        Options.MaxPlayersWithoutServerCurrent = TournamentGame.Players.Count;
                        IsAutoLoadedServer = true;
                        CreateServerPilot();
                    }
                });
        }

        private static void StartAutoGame()
        {
            // Chat servers set up chat instead of loading a game.
            if (Options.GameType != GameType.Chat)
            {
                PlayerFactory.LoadGame();
            }
            else
            {
                NetworkManager.InitializeChat(null);
            }
        }

        private static void StartAutoServer()
        {
            DisableSound();

            // The advertised owner experience is the minimum for ServerRank; the remaining fields
            // come from Options.
            var serverInformation = new ServerInformation
            {
                Name = Options.NewServerName,
                Map = Options.SelectedLevel,
                GameType = Options.GameType,
                RoundStake = Options.RoundStake,
                MaxConnections = Options.MaxPlayersWithoutServerCurrent,
                Password = Options.Password,
                OwnerExperience = RankHelper.GetMinExperienceForRank(ServerRank),
                GameTime = Options.GameTime
            };

            var onlineServerInformation = new OnlineServerInformation(serverInformation);

            NetworkManager.CreateServer(onlineServerInformation);
        }

        private static void UpdateAutoGame()
        {
        }

        private static void UpdateStartedAutoServer()
        {
            // A server with no tournament id loads at once, and isAutoGameLoaded makes sure the
            // load happens only once.
            if (TournamentGameId == 0 || (TournamentGame != null && TournamentGame.Server != null))
            {
                if (!isAutoGameLoaded)
                {
                    isAutoGameLoaded = true;
                    StartAutoGame();
                }
            }
            else if (GameContent.Instance != null)
            {
                UpdateAutoGame();
            }
        }
    }
}
