/*
 * Tracks and drives the game's networking: server discovery, hosting, joining, chat and a periodic
 * internet check. A background thread posts a version check to the web service, and the reply's
 * prefix picks a handler that sets availability, prices, news or an update path. A successful
 * reply triggers regional server setup and a master server host list request. The list is then
 * split into user-hosted, public and chat servers. Several steps are requested from other threads
 * only through static flags and fields that Update consumes on the main thread. Hosted-server
 * state uses nullable booleans: null means registration is pending, true means running, false
 * means stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Network;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World;
using Assets.Scripts.World.Players;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Utils.Network;
using Plugins.GameCenter;
using Plugins.GameCenter.Web;
using Scripts.Utils;
using UnityEngine;
using Network = UnityEngine.Network;
using Random = UnityEngine.Random;

public class NetworkManager : UnityBehaviour
{
    #region Static

    /// <summary>
    /// Number of port-parity levels GetGameServer tries: the starting parity, then the other one.
    /// </summary>
    private const byte MaxServerLevels = 2;
    /// <summary>
    /// Upper bound for Random.Range when picking a hosted port; the integer overload excludes it,
    /// so ports fall in 20000..49999.
    /// </summary>
    private const int EndGamePort = 50000;
    private const int MasterServerPort = 23466;
    private const int ProxyServerPort = 10746;
    private const int StartGamePort = 20000;

    /// <summary>
    /// Maps a reply prefix from the internet check to its handler; no key is a prefix of another,
    /// so at most one handler matches a reply.
    /// </summary>
    private static readonly Dictionary<string, Action<string>> PingCommands;

    private static ChatManager chatManager;
    /// <summary>
    /// Chat server found by RefreshServerList, held here until Update initializes chat on the main
    /// thread and clears it.
    /// </summary>
    private static OnlineServerInformation chatToInit;
    private static ServerInformation connectedToServer;
    private static ServerInformation createdServer;
    private static bool isGameCenterWasInitialized;
    private static bool isLastNewsLoaded;
    private static bool isNeedToClientDisconnect;
    private static bool isRefreshingOnlineServers;
    /// <summary>
    /// Only the most recently marked server is remembered; marking another replaces it.
    /// </summary>
    private static ServerInformation lastBrokenServers;
    private static bool needInitServers;
    private static bool needToJoinGameInMainThread;
    private static Thread threadCheckInternetAvailability;

    static NetworkManager()
    {
        // Each handler strips "KEY:" from the reply to get its payload, e.g. "PRICES:abc" gives
        // "abc"; every handler except BLOCKED marks the internet as available.
        PingCommands = new Dictionary<string, Action<string>>
            {
                {"SUCCESS", pingResult =>
                    {
                        IsInternetAvailable = true;
                        UpdatePath = string.Empty;
                        GameCenterManager.UpdateMineUserInfo();
                    }},
                {"UPDATEPATH", pingResult =>
                    {
                        IsInternetAvailable = true;
                        UpdatePath = pingResult.Replace(string.Format("{0}:", "UPDATEPATH"), string.Empty);
                    }},
                {"NEEDTORESTORE", pingResult =>
                    {
                        IsInternetAvailable = true;
                        UpdatePath = string.Empty;
                        PlayerProfileHelper.RestoreProfile(false);
                    }},
                {"NEWS", pingResult =>
                    {
                        isLastNewsLoaded = true;
                        IsInternetAvailable = true;
                        UpdatePath = string.Empty;
                        GameCenterManager.UpdateMineUserInfo();
                        string currentNews = pingResult.Replace(string.Format("{0}:", "NEWS"), string.Empty);
                        // News is shown only when it differs from the text stored in the profile,
                        // so the same news is alerted once, and prices are queued for reload with
                        // it.
                        if (!string.IsNullOrEmpty(currentNews) && LastNews != currentNews)
                        {
                            LastNews = currentNews;
                            PriceManager.QueuePricesReloading();
                            AlertHelper.AddAlertWindow(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), currentNews);
                        }
                    }},
                {"PRICES", pingResult =>
                    {
                        IsInternetAvailable = true;
                        UpdatePath = string.Empty;
                        string prices = pingResult.Replace(string.Format("{0}:", "PRICES"), string.Empty);
                        PriceManager.SetPrices(prices);
                    }},
                {"BLOCKED", pingResult =>
                    {
                        // A blocked client is treated as offline, so CanJoinMultiplayer stays
                        // false and OnEndPingHandler takes its failure branch.
                        IsInternetAvailable = false;
                        UpdatePath = string.Empty;
                        string message = pingResult.Replace(string.Format("{0}:", "BLOCKED"), string.Empty);
                        if (!string.IsNullOrEmpty(message))
                        {
                            AlertHelper.AddAlertWindow(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), message);
                        }
                    }}
            };

        // Any created online server is passed to the tournament logic while a tournament game id
        // is set.
        ServerCreated += information =>
            {
                if (information is OnlineServerInformation && AutoLoadedServer.TournamentGameId > 0)
                {
                    AutoLoadedServer.TournamentServerCreated((OnlineServerInformation)information);
                }
            };

        OnlineServers = new List<OnlineServerInformation>();
        UserServers = new List<UserOnlineServerInformation>();
        // Starts in the stopped state (false), not pending (null).
        IsUserOnlineServerStarted = IsOnlineServerStarted = IsLocalServerStarted = false;
    }

    public static event Action<ServerInformation> ServerCreated;

    public static bool CanCreateOnlineGame { get; private set; }

    public static bool CanJoinMultiplayer
    {
        // A pending update path also counts, because JoinGame then opens that path instead of
        // connecting.
        get { return IsInternetAvailable && (OnlineServers.Count > 0 || !string.IsNullOrEmpty(UpdatePath)); }
    }

    public static bool IsChatAvailable
    {
        get { return chatManager != null; }
    }

    public static bool IsCreatingOnlineServer
    {
        // Null is the pending state set by CreateServer until the master server confirms
        // registration.
        get { return IsOnlineServerStarted == null; }
    }

    public static bool IsInternetAvailable { get; private set; }

    public static bool IsJoinedChat
    {
        get { return chatManager != null && chatManager.IsJoined; }
    }

    public static bool IsLocalServerStarted { get; private set; }

    public static bool IsNetworkAvailable
    {
        get { return iPhoneSettings.internetReachability != iPhoneNetworkReachability.NotReachable; }
    }

    public static bool? IsOnlineServerStarted { get; private set; }

    public static bool IsRefreshingServers
    {
        get { return isRefreshingOnlineServers; }
    }

    public static bool IsServerStarted
    {
        get
        {
            // When both online flags are pending, only the local flag decides; if either online
            // flag has a value, a running Network server counts as started.
            if (Network.isServer)
            {
                if (IsOnlineServerStarted == null && IsUserOnlineServerStarted == null)
                {
                    return IsLocalServerStarted;
                }
                else return true;
            }
            else return false;
        }
    }

    public static bool IsUserCustomServer
    {
        get
        {
            // True when connected to a user-hosted or local server, or when this instance created
            // any server.
            return ((connectedToServer != null
                && ((connectedToServer as UserOnlineServerInformation) != null
                    || connectedToServer as LocalServerInformation != null))
                   || createdServer != null);
        }
    }

    public static bool? IsUserOnlineServerStarted { get; private set; }

    public static string LastClientIpAddress { get; private set; }

    public static Stack<string> LastErrors { get; private set; }

    public static List<OnlineServerInformation> OnlineServers { get; private set; }

    public static int OnlineServersCapacity
    {
        get
        {
            // Sums MaxConnections over the public list; GetServersToSkip compares it with
            // OnlineUsersCount.
            var capacity = 0;
            for (int i = 0; i < OnlineServers.Count; i++)
            {
                capacity += OnlineServers[i].MaxConnections;
            }
            return capacity;
        }
    }

    public static int OnlineUsersCount
    {
        get
        {
            var usersCount = 0;
            for (int i = 0; i < OnlineServers.Count; i++)
            {
                usersCount += OnlineServers[i].ConnectedPlayers;
            }
            return usersCount;
        }
    }

    public static string UpdatePath { get; private set; }

    public static List<UserOnlineServerInformation> UserServers { get; private set; }

    private static string LastNews
    {
        // Backed by the persisted profile, so the last read news survives restarts.
        get { return ProfileDataLocal.ProfileData.LastReadNews; }
        set { ProfileDataLocal.ProfileData.LastReadNews = value; }
    }

    #endregion

    #region Nonstatic

    /// <summary>
    /// RefreshOnlineServers with a 13f argument, advanced each frame by Update using
    /// Time.deltaTime.
    /// </summary>
    private readonly ActionTimer<object> refreshOnlineServersTimer = new ActionTimer<object>(
        RefreshOnlineServers, 13f);

    private float timer;

    public static void CheckInternetAvailability(int timeoutSeconds)
    {
        // An auto-loaded server skips the check and may create online games at once.
        if (!AutoLoadedServer.IsAutoLoadedServer)
        {
            if (Version.IsWeb)
            {
                IsInternetAvailable = true;
            }
            else if (threadCheckInternetAvailability == null)
            {
                threadCheckInternetAvailability = new Thread(DoCheckInternetAvailability);
                threadCheckInternetAvailability.Start(timeoutSeconds);
            }
        }
        else
        {
            IsInternetAvailable = CanCreateOnlineGame = true;
        }
    }

    public static void ClearServerList()
    {
        // Locks OnlineServers, the same object GetGameServer and RefreshServerList lock, so
        // selection never sees a half-cleared list; dropping the chat manager forces a new one on
        // the next chat server.
        lock (OnlineServers)
        {
            UserServers.Clear();
            OnlineServers.Clear();
            chatManager = null;
        }
    }

    // Trying to exit game (from game/server list).
    public static void ClientDisconnect(bool needToDisconnectInMainThread = false)
    {
        // Callers off the main thread pass true, and Update then runs the disconnect on the main
        // thread.
        if (!needToDisconnectInMainThread)
        {
            // Only a client that is not in chat disconnects; the external IP is kept before
            // disconnecting, and chat is rejoined afterwards.
            if (Network.isClient && !IsJoinedChat)
            {
                if (!string.IsNullOrEmpty(Network.player.externalIP))
                {
                    LastClientIpAddress = Network.player.externalIP;
                }
                connectedToServer = null;
                Network.Disconnect();
                JoinChat();
            }
        }
        else
        {
            isNeedToClientDisconnect = true;
        }
    }

    public static void Connect(ServerInformation serverInformation)
    {
        // Any hosted server is stopped and chat is left first; LeaveChat clears connectedToServer,
        // so the assignment at the end must come after it.
        StopServer();
        LeaveChat();
        // User-hosted servers are reached by address without a password, public ones through their
        // master server HostData and password, and any other kind by address, port and password.
        if (serverInformation is UserOnlineServerInformation)
        {
            Network.Connect(serverInformation.IpAddress, serverInformation.Port);
        }
        else if (serverInformation is OnlineServerInformation)
        {
            OnlineServerInformation onlineServerInformation = (OnlineServerInformation)serverInformation;
            Network.Connect(onlineServerInformation.HostData, onlineServerInformation.Password);
        }
        else Network.Connect(serverInformation.IpAddress, serverInformation.Port, serverInformation.Password);
        connectedToServer = serverInformation;
    }

    public static void ConnectPersonGame(string ipAddress, int port)
    {
        // Wraps a bare address and port as a local server, so Connect takes the
        // address-and-password path.
        Connect(new LocalServerInformation(new ServerInformation {IpAddress = ipAddress, Port = port}));
    }

    public static void CreateServer(ServerInformation serverInformation)
    {
        // Stopping first resets all three started flags before one of them is set to pending
        // below.
        StopServer();

        bool isUserOnlineServer = serverInformation is UserOnlineServerInformation;
        bool isOnlineServer = serverInformation is OnlineServerInformation;

        // Preparing server information.
        if (isUserOnlineServer)
        {
            Network.useProxy = true;
            createdServer = new UserOnlineServerInformation(serverInformation);
            IsUserOnlineServerStarted = null;
        }
        else if (isOnlineServer)
        {
            // Fails early without stopping the user flow: the reason is pushed to LastErrors and
            // no server is initialized.
            if (!CanCreateOnlineGame)
            {
                LastErrors.Push("You cannot create online server!");
                return;
            }

            IsOnlineServerStarted = null;
            createdServer = new OnlineServerInformation(serverInformation);
        }
        else
        {
            Network.useProxy = true;
            createdServer = new LocalServerInformation(serverInformation);
        }

        // Overwrites any port supplied by the caller; OnServerInitialized later replaces address
        // and port with the values the network layer reports.
        createdServer.Port = GetAvailablePort();

        // Starting server.
        Network.incomingPassword = createdServer.Password;
        // Startup is asynchronous and continues in OnServerInitialized, or ends in
        // OnFailedToConnect.
        Network.InitializeServer(createdServer.MaxConnections, createdServer.Port, createdServer.UseNat);
    }

    // Returns chat message list.
    public static List<ChatMessage> GetChatMessages()
    {
        if (IsChatAvailable)
        {
            var result = ChatManager.ChatMessages;
            lock (result)
            {
                // Trims the shared list in place to its newest 500 entries, e.g. 520 messages drop
                // the first 20; the same list object is returned, not a copy.
                if (result.Count > 500)
                {
                    result.RemoveRange(0, result.Count - 500);
                }
            }
            return result;
        }
        return new List<ChatMessage>();
    }

    // Listener (OnIncomingMessage + Network.RPC(SendChatMessage)).
    public static void IncomingChatMessage(string userName, string message, Language language)
    {
        if (IsChatAvailable)
        {
            chatManager.IncomingMessage(userName, message, language);
        }
    }

    public static void InitializeChat(OnlineServerInformation server)
    {
        // A new chat manager is made when none exists, or when the current one is not joined and
        // the player is in no game, hosted server or training; otherwise the existing one only
        // gets the new server data.
        if (!IsChatAvailable || (!chatManager.IsJoined && !Network.isClient && !Network.isServer && !PlayerFactory.IsTrainingLoaded))
        {
            chatManager = new ChatManager(server);
            JoinChat();
        }
        else
        {
            chatManager.UpdateChat(server);
        }
    }

    // Loading server list.
    public static void InitializeRegionalServer()
    {
        // Without internet, setup is deferred through needInitServers and performed by
        // OnEndPingHandler after the next successful check.
        if (IsInternetAvailable || AutoLoadedServer.IsAutoLoadedServer)
        {
            InitServers();
        }
        else needInitServers = true;
    }

    public static bool IsMineGame(ServerInformation serverInformation)
    {
        if (serverInformation != null)
        {
            // Compares by Equals with the server this instance created or connected to; null input
            // or no current game gives false.
            if (createdServer != null || connectedToServer != null)
            {
                return serverInformation.Equals(createdServer) || serverInformation.Equals(connectedToServer);
            }
        }
        return false;
    }

    public static void JoinChat()
    {
        if (IsChatAvailable)
        {
            chatManager.Join();
        }
    }

    // Trying to game (from command button).
    public static void JoinGame(bool selectServer = true, bool needToInvokeInMainThread = false)
    {
        // Deferred calls set a flag that Update consumes, then calls JoinGame again with default
        // arguments, so a deferred join always selects a server.
        if (needToInvokeInMainThread)
        {
            needToJoinGameInMainThread = true;
        }
        else if (string.IsNullOrEmpty(UpdatePath))
        {
            // With selectServer false the current ActiveServer is reused, e.g. to reconnect to the
            // same game.
            ServerInformation server = selectServer ? GetGameServer() : GameContent.ActiveServer;
            if (server != null)
            {
                LeaveChat();
                GameContent.ActiveServer = server;
                // The loading screen gets the server's map before Connect, so the level shown
                // matches the target server.
                GuiMenuLoadingLevel.LevelToLoad = GameContent.ActiveServer.Map;
                GuiMenuLoadingLevel.Description = null;
                CommonGameObject.Instance.ActivateGui();
                Connect(GameContent.ActiveServer);
            }
            else
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoServersAvailable));
            }
        }
        else
        {
            // A pending update path replaces joining: the update page is opened instead.
            Application.OpenURL(UpdatePath);
        }
    }

    public static void LeaveChat()
    {
        // Leaving only happens when joined, and it also forgets the connected server.
        if (IsChatAvailable && chatManager.IsJoined)
        {
            connectedToServer = null;
            chatManager.Leave();
        }
    }

    public static void MarkServerAsBroken(ServerInformation serverInformation)
    {
        if (serverInformation != null)
        {
            lastBrokenServers = serverInformation;
        }
    }

    // Sending new chat message.
    public static void SendChatMessage(string message)
    {
        if (IsChatAvailable)
        {
            chatManager.SendMessage(message);
        }
    }

    public static void SetNews(string en, string ru, string ge, string fr, string sp)
    {
        // The token is built from the raw texts, while the query carries each text URL-escaped;
        // the reply is only shown as a notification.
        string token = UnityUtils.Secure.SecureUtils.GenerateSecureToken(en, ru, ge, fr, sp);
        string englishText = Uri.EscapeDataString(en);
        string russianText = Uri.EscapeDataString(ru);
        string germanText = Uri.EscapeDataString(ge);
        string frenchText = Uri.EscapeDataString(fr);
        string spanishText = Uri.EscapeDataString(sp);
        string address = string.Format("http://server.example/SetNews.ashx?SecureToken={0}&English={1}&Russian={2}&German={3}&French={4}&Spanish={5}",
            token, englishText, russianText, germanText, frenchText, spanishText);
        WebRequestManager.AddWebRequest(address, 60, (sender, result) =>
            {
                AlertHelper.AddNotification("SetNewsResult:" + result);
            });
    }

    public static void StopServer()
    {
        // A constant typed bool lets the nullable flags be compared with == so that null counts as
        // not started.
        const bool trueValue = true;
        // The null-coalescing tests count a pending (null) online server as started, so a server
        // still waiting for registration is also torn down.
        if ((IsOnlineServerStarted ?? true) || (IsUserOnlineServerStarted ?? true) || IsLocalServerStarted)
        {
            createdServer = null;
            Network.useProxy = false;
            Network.Disconnect();
            // Only confirmed online servers were registered, so only they are unregistered; Init
            // then reloads the regional server list unless this is an auto-loaded server.
            if ((IsOnlineServerStarted == trueValue) || (IsUserOnlineServerStarted == trueValue))
            {
                MasterServer.UnregisterHost();
                if (!AutoLoadedServer.IsAutoLoadedServer)
                {
                    Init();
                }
            }
            else if (IsLocalServerStarted)
            {
                GameCenterManager.DeleteAllSentUserCommands();
            }
            // All flags go back to false, not null, leaving IsCreatingOnlineServer false; clearing
            // the refresh flag lets the next refresh request a list again.
            IsUserOnlineServerStarted = IsOnlineServerStarted = IsLocalServerStarted = false;
            isRefreshingOnlineServers = false;
        }
    }

    protected override void Awake()
    {
        // Keeps this component across scene loads, so its timer and Update polling keep running
        // between levels.
        DontDestroyOnLoad(this);
    }

    protected void OnApplicationPause()
    {
        // Pausing drops chat and marks the internet unavailable, so the next
        // CheckInternetAvailability call after resume starts a new check.
        DisconnectFromChat();
    }

    protected override void OnApplicationQuit()
    {
        Destroy();
    }

    // Connection to server failed.
    protected override void OnFailedToConnect(NetworkConnectionError error)
    {
        WriteToLog("OnFailedToConnect:" + error);
        LastErrors.Push(error.ToString());
        // Teardown runs server, client, then chat; ClientDisconnect rejoins chat only when it
        // actually disconnects a client, and LeaveChat then leaves it again.
        StopServer();
        ClientDisconnect();
        LeaveChat();
    }

    // Connection to master server failed. 
    protected override void OnFailedToConnectToMasterServer(NetworkConnectionError info)
    {
        WriteToLog("OnFailedToConnectToMasterServer:" + info);
        isRefreshingOnlineServers = false;
        // Clients retry regional setup after the next successful internet check, while an
        // auto-loaded server that is not a chat server quits.
        if (!AutoLoadedServer.IsAutoLoadedServer)
        {
            needInitServers = true;
        }
        else if (Options.GameType != GameType.Chat)
        {
            Application.Quit();
        }
    }

    protected override void OnMasterServerEvent(MasterServerEvent masterServerEvent)
    {
        switch (masterServerEvent)
        {
            case MasterServerEvent.RegistrationSucceeded:
                // Registration success settles only pending flags; a flag that is already false
                // stays false.
                if (!IsOnlineServerStarted.HasValue)
                {
                    IsOnlineServerStarted = true;
                }
                if (!IsUserOnlineServerStarted.HasValue)
                {
                    // A user-hosted server loads the game only after registration; public servers
                    // need no extra step here.
                    IsUserOnlineServerStarted = true;
                    PlayerFactory.LoadGame();
                }
                break;
            case MasterServerEvent.HostListReceived:
                // The reply to RequestHostList from RefreshOnlineServers.
                RefreshServerList(MasterServer.PollHostList());
                break;
            case MasterServerEvent.RegistrationFailedGameName:
            case MasterServerEvent.RegistrationFailedGameType:
            case MasterServerEvent.RegistrationFailedNoServer:
                // Only a pending registration is treated as a creation failure; it is stopped and
                // the event name is recorded.
                if (!IsOnlineServerStarted.HasValue || !IsUserOnlineServerStarted.HasValue)
                {
                    StopServer();
                    LastErrors.Push("Failed to create server:" + masterServerEvent);
                }
                break;
        }
    }

    // Server start success.
    protected override void OnServerInitialized(NetworkPlayer player)
    {
        // Replaces the requested address and port with those reported by the network layer before
        // they are published.
        createdServer.IpAddress = player.ipAddress;
        createdServer.Port = player.port;

        if (createdServer is UserOnlineServerInformation)
        {
            MasterServer.dedicatedServer = false;
            // RefreshServerList relies on this stake value to put such hosts into UserServers
            // rather than OnlineServers.
            createdServer.RoundStake = 10000; // Marks this server as created by user. 
            MasterServer.RegisterHost(Options.HostName, createdServer.Name, createdServer.GenerateInformationString());
        }
        else if (createdServer is OnlineServerInformation)
        {
            // Tournament servers count as started at once and are never registered with the master
            // server.
            if (AutoLoadedServer.TournamentGameId > 0)
            {
                IsOnlineServerStarted = true;
            }
            else
            {
                MasterServer.dedicatedServer = AutoLoadedServer.IsAutoLoadedServer;
                MasterServer.RegisterHost(Options.HostName, createdServer.Name, createdServer.GenerateInformationString());
            }
        }
        else
        {
            IsLocalServerStarted = true;
            PlayerFactory.LoadGame();
        }

        // Raised for every kind of created server; the static constructor's handler reacts only to
        // online ones.
        ServerCreated(createdServer);
    }

    protected override void Start()
    {
        if (Version.IsWeb)
        {
            IsInternetAvailable = true;
        }
        // Start runs Init once; StopServer runs it again after an online server stops.
        Init();
    }

    protected override void Update()
    {
        // Clients drive refresh, web requests and all main-thread work queued by other threads; an
        // auto-loaded tournament server only pumps web requests.
        if (!AutoLoadedServer.IsAutoLoadedServer && Version.CanRunGame)
        {
            refreshOnlineServersTimer.Tick(null, Time.deltaTime);
            WebRequestManager.Update();
            if (chatToInit != null)
            {
                InitializeChat();
            }
            if (isNeedToClientDisconnect)
            {
                isNeedToClientDisconnect = false;
                ClientDisconnect();
            }
            if (needToJoinGameInMainThread)
            {
                needToJoinGameInMainThread = false;
                JoinGame();
            }
        }
        else if (AutoLoadedServer.TournamentGame != null)
        {
            WebRequestManager.Update();
        }
    }

    private static bool CheckPingCommands(string pingResult)
    {
        if (!string.IsNullOrEmpty(pingResult))
        {
            // The first key the reply starts with, ignoring case, decides; an empty, null or
            // unknown reply returns false.
            foreach (var command in PingCommands)
            {
                if (pingResult.StartsWith(command.Key, StringComparison.InvariantCultureIgnoreCase))
                {
                    command.Value.Invoke(pingResult);
                    return true;
                }
            }
        }
        return false;
    }

    private static string ChooseBestServer()
    {
        string[] servers =
            {
                PriceManager.GetEuropeServerAddress(), PriceManager.GetAmericanServerAddress()
            };
        var pings = new List<string>();
        var network = new int[servers.Length];
        // Pings each regional address for up to 150 ms, polling every 10 ms and blocking the
        // caller meanwhile; a missing or zero time counts as 150.
        int minPing = int.MaxValue;
        for (int i = 0; i < servers.Length; i++)
        {
            string server = servers[i];
            DateTime previewsPingDateTime = DateTime.Now;
            var ping = new Ping(server);
            while (!ping.isDone && (DateTime.Now - previewsPingDateTime).TotalMilliseconds < 150)
            {
                Thread.Sleep(10);
            }
            int time = ping.time > 0 ? ping.time : 150;
            network[i] = time;
            if (time < minPing)
            {
                minPing = time;
            }
            ping.DestroyPing();
        }
        for (int i = 0; i < network.Length; i++)
        {
            // Keeps every server within 10 ms of the fastest and picks one of them at random, e.g.
            // pings 40 and 45 keep both, 40 and 60 keep only the first.
            if (network[i] < 10 + minPing)
            {
                pings.Add(servers[i]);
            }
        }
        string result = pings[Random.Range(0, pings.Count)];
        return result;
    }

    private static void Destroy()
    {
        // Logs only on an auto-loaded server; StopServer runs in both cases.
        if (AutoLoadedServer.IsAutoLoadedServer)
        {
            WriteToLog("OnApplicationQuit:Destroy");
        }
        StopServer();
    }

    // Leaving chat room and resetting internet availability information. 
    private static void DisconnectFromChat()
    {
        LeaveChat();
        chatManager = null;
        IsInternetAvailable = false;
        // Clearing the thread reference allows a new check even if an earlier thread is still
        // sleeping.
        threadCheckInternetAvailability = null;
    }

    // Sends game version to the server and checks internet availability.
    private static void DoCheckInternetAvailability(object timeoutSeconds)
    {
        var startingTime = DateTime.Now;
        if (IsNetworkAvailable)
        {
            try
            {
                // The query asks for prices until they are set, then for news in the profile's
                // language (enum value plus one) until news has loaded, and afterwards sends no
                // query.
                string request = string.Format("http://server.example/LastVersion.ashx{0}",
                    PriceManager.IsPricesSettedUp
                    ? isLastNewsLoaded
                    ? string.Empty : string.Format("?GetNews={0}", (int)Profile.ProfileData.Language + 1)
                    : "?GetPrices=1");
                string user = ((int)Options.GameVersionTypeByBundle).ToString();
                string version = "5.0";
                string deviceID = Options.DeviceUniqueId;
                // The body is "user|version|device", and OnEndPingHandler handles the reply.
                WebRequestManager.AddWebRequest(request, string.Format("{0}|{1}|{2}", user, version, deviceID), 20,
                    OnEndPingHandler);
            }
            catch
            {
                IsInternetAvailable = false;
            }
        }
        else
        {
            IsInternetAvailable = false;
        }
        // The thread sleeps out the rest of the timeout, e.g. 5 seconds with 1.2 spent sleeps 3.8,
        // and only then frees the slot for the next check.
        var timeout = (int)timeoutSeconds;
        double spendTime = (DateTime.Now - startingTime).TotalSeconds;
        if (timeout > spendTime)
        {
            Thread.Sleep(TimeSpan.FromSeconds(timeout - spendTime));
        }
        threadCheckInternetAvailability = null;
    }

    private static int GetAvailablePort()
    {
        // An auto-loaded server uses its configured port; everything else gets a random one.
        return AutoLoadedServer.IsAutoLoadedServer ? AutoLoadedServer.ServerPort : Random.Range(StartGamePort, EndGamePort);
    }

    private static ServerInformation GetGameServer()
    {
        lock (OnlineServers)
        {
            // Under the lock, skips some lightly used "dynamic" servers, then tries the player's
            // port-parity level first and the other level second.
            List<OnlineServerInformation> dynamicServersToSkip = GetServersToSkip();
            var serverToConnect = default(ServerInformation);
            var currentServerLevel = GetStartServerLevel();
            for (int tryIndex = 0; tryIndex < MaxServerLevels; tryIndex++)
            {
                var servers = OnlineServers
                    .Where(s =>
                        !dynamicServersToSkip.Contains(s) &&
                        !IsBroken(s) &&
                        s.Port % 2 == currentServerLevel)
                    .ToList();
                // First choice: servers with at least one player and fewer than half capacity,
                // fewest players first, ports breaking ties; e.g. MaxConnections 16 accepts 1 to 7
                // players.
                serverToConnect = RandomFirstOrDefault(servers
                    .Where(s => s.ConnectedPlayers < (int)(s.MaxConnections * 0.5f) && s.ConnectedPlayers > 0)
                    .OrderBy(s => s.Port)
                    .OrderBy(s => s.ConnectedPlayers));
                if (serverToConnect == null)
                {
                    // Second choice: empty servers by port.
                    serverToConnect = RandomFirstOrDefault(servers
                        .Where(s => s.ConnectedPlayers == 0)
                        .OrderBy(s => s.Port));
                }
                if (serverToConnect == null)
                {
                    // Last choice: servers below 80% capacity, e.g. fewer than 12 of 16, fewest
                    // players first.
                    serverToConnect = RandomFirstOrDefault(servers
                        .Where(s => s.ConnectedPlayers < (int)(s.MaxConnections * 0.8f))
                        .OrderBy(s => s.Port)
                        .OrderBy(s => s.ConnectedPlayers));
                }
                if (serverToConnect == null)
                {
                    // With MaxServerLevels 2, at most the starting parity and the other are tried;
                    // a null result makes JoinGame show the no-servers notification.
                    currentServerLevel = GetNextServerLevel(currentServerLevel);
                }
                else
                    break;
            }
            return serverToConnect;
        }
    }

    private static int GetNextServerLevel(int currentServerLevel)
    {
        return currentServerLevel == 0 ? 1 : 0;
    }

    private static List<OnlineServerInformation> GetServersToSkip()
    {
        var result = new List<OnlineServerInformation>();
        int playersOnlineCount = OnlineUsersCount;
        int serverCapacity = OnlineServersCapacity;
        // Below 30% overall load, "dynamic" servers with the fewest players are skipped one by one
        // until the remaining load reaches 30%; e.g. 20 of 100 with a dynamic 0/32 gives 20/68,
        // still below, then a dynamic 2/16 gives 18/52 and stops.
        if (playersOnlineCount / (float)serverCapacity < 0.3f)
        {
            List<OnlineServerInformation> dynamicServers =
                OnlineServers
                    .Where(s => s.Name.ToLower().Contains("dynamic"))
                    .OrderBy(s => s.Port)
                    .OrderBy(s => s.ConnectedPlayers).ToList();
            for (int i = 0;
                i < dynamicServers.Count && playersOnlineCount / (float)serverCapacity < 0.3f;
                i++)
            {
                OnlineServerInformation serverToSkip = dynamicServers[i];
                playersOnlineCount -= serverToSkip.ConnectedPlayers;
                serverCapacity -= serverToSkip.MaxConnections;
                result.Add(serverToSkip);
            }
        }
        return result;
    }

    private static int GetStartServerLevel()
    {
        // Pilots below Major start on even ports (0), others on odd ports (1).
        return Profile.Pilot.Rank < Rank.Major ? 0 : 1;
    }

    private static void Init()
    {
        InitializeRegionalServer();
        // Reset on every Init, so errors pushed before a server stop are discarded.
        LastErrors = new Stack<string>();
        LastClientIpAddress = string.Empty;
        string lastNews = LastNews;
    }

    private static void InitServers()
    {
        LeaveChat();
        ClearServerList();
        needInitServers = false;
        // The same regional address serves as proxy and master server, each on its fixed port.
        string regionalServer = SelectBestServer();
        Network.proxyIP = regionalServer;
        Network.proxyPort = ProxyServerPort;
        MasterServer.ipAddress = regionalServer;
        MasterServer.port = MasterServerPort;
        // Auto-loaded servers only register; they never request a host list.
        if (!AutoLoadedServer.IsAutoLoadedServer)
        {
            RefreshOnlineServers();
        }
    }

    private static void InitializeChat()
    {
        if (chatToInit != null)
        {
            lock (chatToInit)
            {
                // Checked again inside the lock because the field may have been cleared between
                // the first test and taking the lock.
                if (chatToInit != null)
                {
                    InitializeChat(chatToInit);
                    chatToInit = null;
                }
            }
        }
    }

    private static bool IsBroken(ServerInformation serverInformation)
    {
        // A null server counts as broken; otherwise a server matches the last marked one by port
        // and address.
        return serverInformation == null ||
               lastBrokenServers != null && lastBrokenServers.Port == serverInformation.Port &&
               lastBrokenServers.IpAddress == serverInformation.IpAddress;
    }

    private static void OnEndPingHandler(WwwRequest sender, string pingResult)
    {
        // A recognized reply that left the internet available triggers pending setup, a list
        // refresh, a one-time GameCenter start and a profile store; a BLOCKED or unknown reply
        // marks the internet unavailable.
        if (CheckPingCommands(pingResult) && IsInternetAvailable)
        {
            if (needInitServers)
            {
                InitServers();
            }
            RefreshOnlineServers();

            if (!isGameCenterWasInitialized)
            {
                isGameCenterWasInitialized = true;
                GameCenterManager.Initialize();
            }

            if (!PlayerProfileHelper.IsProfileWasStoredThisRun)
            {
                PlayerProfileHelper.AutoStoreProfile();
            }
        }
        else
        {
            IsInternetAvailable = false;
        }
    }

    private static OnlineServerInformation RandomFirstOrDefault(IEnumerable<OnlineServerInformation> servers)
    {
        // Picks the first server of the ordered sequence, then a random one among all servers with
        // the same player count, spreading joins over equally loaded servers; the sequence is
        // enumerated twice.
        OnlineServerInformation result = servers.FirstOrDefault();
        if (result != null)
        {
            List<OnlineServerInformation> similarServers =
                servers.Where(s => s.ConnectedPlayers == result.ConnectedPlayers).ToList();
            if (similarServers.Count > 1)
            {
                result = similarServers[Random.Range(0, similarServers.Count)];
            }
        }
        return result;
    }

    // Refreshing online server list.
    private static void RefreshOnlineServers(object o = null)
    {
        // Refreshes only when a pilot exists and no game is loaded; the refreshing flag stops
        // overlapping host list requests.
        if (!Profile.NoPilots && GameContent.Instance == null)
        {
            if (IsInternetAvailable)
            {
                if (!IsRefreshingServers)
                {
                    isRefreshingOnlineServers = true;
                    MasterServer.ClearHostList();
                    MasterServer.RequestHostList(Options.HostName);
                }
            }
            else
            {
                // Offline, the list is cleared so stale servers are not offered.
                ClearServerList();
            }
        }
    }

    // Listener (OnMasterServerEvent + MasterServer.PollHostList).
    private static void RefreshServerList(HostData[] hosts)
    {
        OnlineServers.Clear();
        UserServers.Clear();
        // The lists are cleared before this check, so an empty reply leaves both empty.
        if (hosts.Length > 0)
        {
            lock (OnlineServers)
            {
                foreach (HostData hostData in hosts)
                {
                    try
                    {
                        var serverInformation = new OnlineServerInformation(hostData);
                        // Each host goes to exactly one place: user-hosted by stake, chat by game
                        // type (the last one wins), otherwise the public list.
                        if (serverInformation.RoundStake == 10000)
                        {
                            UserServers.Add(new UserOnlineServerInformation(serverInformation));
                        }
                        else if (serverInformation.GameType == GameType.Chat)
                        {
                            chatToInit = serverInformation;
                        }
                        else
                        {
                            OnlineServers.Add(serverInformation);
                        }
                    }
                    catch (Exception e)
                    {
                        // A malformed host is reported and skipped, and the rest of the list is
                        // still read.
                        e = e.GetBaseException();
                        ProcessException(e.Message, e.StackTrace);
                    }
                }
            }
        }
        // Cleared even for an empty list, so the next timer tick may request again.
        isRefreshingOnlineServers = false;
    }

    private static string SelectBestServer()
    {
        if (AutoLoadedServer.IsAutoLoadedServer)
        {
            return "203.0.113.10";
        }
        // An explicit regional preference in the profile wins over automatic choice.
        if (Profile.ProfileData.RegionalServerType == RegionalServerType.American)
        {
            return PriceManager.GetAmericanServerAddress();
        }
        if (Profile.ProfileData.RegionalServerType == RegionalServerType.Europe)
        {
            return PriceManager.GetEuropeServerAddress();
        }
        // Android and web builds pick a region at random instead of pinging; other platforms
        // measure pings in ChooseBestServer.
        if (Version.IsAndroid || Version.IsWeb)
        {
            string[] servers =
            {
                PriceManager.GetEuropeServerAddress(), PriceManager.GetAmericanServerAddress()
            };
            return servers[Random.Range(0, servers.Length)];
        }
        return ChooseBestServer();
    }

    #endregion

}
