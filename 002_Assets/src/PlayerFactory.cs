/*
 * Tracks the helicopters and connected players of a Unity networked helicopter game and drives
 * every level change. Helicopters register through HelicopterCreated and HelicopterDestroyed into
 * a locked static list, which the lookup and filter methods copy before returning. The host also
 * keeps connected players and user names in static collections. A level change runs in two stages:
 * the static LoadLevel starts the Loading scene, Update waits for it and then calls the instance
 * LoadLevel to start the target level, and once that load is done Update calls UpdateGame every
 * frame. UpdateGame starts the game once, guarded by isNeedToStartGame, and afterwards refreshes
 * enemy indicators and checks server activity. The static methods reach the behaviour through
 * Instance, which is set in Awake, so Awake must run before they are used.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Debug;
using Irrelevant.Assets.Scripts.World.Players;
using JetBrains.Annotations;
using Scripts.Utils;
using UnityEngine;
public class PlayerFactory : UnityBehaviour
{
  /// <summary>
  /// Fires every 0.1 seconds, so HighlightVisibleHelicopters refreshes indicators and radar at that
  /// rate rather than every frame.
  /// </summary>
  private readonly Irrelevant.Assets.Scripts.Utils.ActionTimer timerEnemyIndicators = new Irrelevant.Assets.Scripts.Utils.ActionTimer(UpdateActiveHelicoptersInterval);
  private const float UpdateActiveHelicoptersInterval = 0.1f;
  /// <summary>
  /// One-shot flag set by LoadTraining and by RpcLoadLevel, the latter only when the loaded level
  /// has a GameContent; StartGame clears it after starting the game.
  /// </summary>
  private static bool isNeedToStartGame;
  /// <summary>
  /// Target level held while the Loading scene loads; it is emptied once its own load starts or is
  /// refused.
  /// </summary>
  private static string levelToLoadAfrterLoadingScene;
  /// <summary>
  /// Load of the target level; Update runs UpdateGame only while it is non-null and done.
  /// </summary>
  private static AsyncOperation loadLevelAsync;
  private static AsyncOperation loadLoadingLevelAsync;
  private static readonly List<Helicopter> ActiveHelicopters = new List<Helicopter>();
  private static readonly List<ConnectedPlayer> ConnectedPlayers = new List<ConnectedPlayer>();
  private static readonly Dictionary<int, string> UserNames = new Dictionary<int, string>();
  /// <summary>
  /// Per-session start data filled lazily by the properties below or pushed by the host in
  /// RpcSetGameInfo; ClearGameData replaces it with a fresh instance.
  /// </summary>
  private static UserStartDetails userStartDetails = new UserStartDetails();

  public static List<Helicopter> HelicoptersInScene
  {
    get
    {
      return PlayerFactory.ActiveHelicopters;
    }
  }
  public static bool IsConnected
  {
    get
    {
      // True only while this peer is a client or a running server, and false during training even
      // then.
      if ((!Network.isClient && !NetworkManager.IsServerStarted))
        return false;
      return !PlayerFactory.IsTrainingLoaded;
    }
  }
  public static bool IsTrainingFreeFlyMission
  {
    get
    {
      if (PlayerFactory.IsTrainingLoaded)
        return PlayerFactory.MissionDescription is MissionDescriptionTrainingFreeFly;
      return false;
    }
  }
  public static bool IsTrainingLoaded
  {
    get
    {
      return PlayerFactory.MissionDescription != null;
    }
  }
  public static MissionDescriptionBase MissionDescription { get; private set; }
  public static Team PlayerTeam
  {
    get
    {
      // Outside team games CalculatePlayerTeam returns Undefined, so the value stays unset and is
      // recalculated on every access.
      if (PlayerFactory.userStartDetails.Team == Team.Undefined)
        PlayerFactory.userStartDetails.Team = PlayerFactory.CalculatePlayerTeam();
      return PlayerFactory.userStartDetails.Team;
    }
  }
  private static PlayerFactory Instance { get; set; }
  public static Vector3 RespawnPoint
  {
    get
    {
      // Vector3.zero counts as unset, so a respawn point exactly at the origin is requested again
      // on each access.
      if (PlayerFactory.userStartDetails.RespawnPoint == Vector3.zero)
        PlayerFactory.userStartDetails.RespawnPoint = RespawnManager.Instance.GetRespawnPoint(PlayerFactory.UserId);
      return PlayerFactory.userStartDetails.RespawnPoint;
    }
  }
  public static int UserId
  {
    get
    {
      // Zero or less counts as unset; GetFreeUserId can return 0 when every id is taken, and the
      // lookup then repeats on the next access.
      if (PlayerFactory.userStartDetails.UserId <= 0)
        PlayerFactory.userStartDetails.UserId = PlayerFactory.GetFreeUserId();
      return PlayerFactory.userStartDetails.UserId;
    }
  }

  public static void AddPlayer(ConnectedPlayer connectedPlayer)
  {
    PlayerFactory.ConnectedPlayers.Add(connectedPlayer);
  }

  public static void AddScore(int playerId, int opponentUserId, int scoreToAdd)
  {
    // When RpcCall returns false, the score is applied locally through RpcAddScore instead.
    if (PlayerFactory.Instance.RpcCall(Assets.Scripts.Utils.RpcFunction.RpcAddScore, new object[3]
    {
      (object) playerId,
      (object) opponentUserId,
      (object) scoreToAdd
    }))
      return;
    PlayerFactory.Instance.RpcAddScore(playerId, opponentUserId, scoreToAdd);
  }

  public static void ClearGameData()
  {
    Options.GameType = GameType.DeathMatch;
    PlayerFactory.ConnectedPlayers.Clear();
    PlayerFactory.UserNames.Clear();
    PlayerFactory.userStartDetails = new UserStartDetails();
    PlayerProfileHelper.IsPostingScreenOnFacebook = false;
  }

  public static void DeletePlayer(int userId)
  {
    // Removes by id, so every entry sharing that id is dropped.
    PlayerFactory.ConnectedPlayers.RemoveAll(p => p.Id == userId);
  }

  public static void DeletePlayer(NetworkPlayer player)
  {
    // Matches players by network guid, then drops that player's RPCs and network-instantiated
    // objects.
    string connectedPlayerGuid = player.guid;
    PlayerFactory.ConnectedPlayers.RemoveAll(p => p.Guid == connectedPlayerGuid);
    Network.RemoveRPCs(player);
    Network.DestroyPlayerObjects(player);
  }

  public static int GetFreeUserId()
  {
    // Outside a game scene the id is just count + 1, with no collision check against existing ids.
    if (GameContent.Instance == null)
      return PlayerFactory.ConnectedPlayers.Count + 1;
    int freeUserId = 0;
    Dictionary<int, Helicopter> helicoptersDictionary = PlayerFactory.GetHelicoptersDictionary();
    // Scans ids 1 to RespawnPointsCount + 1 inclusive and takes the first one used by neither a
    // helicopter nor a connected player; with 4 respawn points and ids 1, 2 and 4 in use, the
    // result is 3, and with all five in use it stays 0.
    for (int index = 1; index <= RespawnManager.Instance.RespawnPointsCount + 1; ++index)
    {
      // Copies the loop variable so the Find lambda captures this iteration's value.
      int i = index;
      if (!helicoptersDictionary.ContainsKey(i) && PlayerFactory.ConnectedPlayers.Find(p => p.Id == i) == null)
      {
        freeUserId = index;
        break;
      }
    }
    return freeUserId;
  }

  public static Helicopter GetHelicopter(int playerId)
  {
    lock (PlayerFactory.ActiveHelicopters)
    {
      // Only helicopters that still have a Model qualify; the first match is returned, or null
      // when there is none.
      List<Helicopter> list = PlayerFactory.ActiveHelicopters.Where<Helicopter>(helicopter => {
        if (helicopter.UserId == playerId)
          return helicopter.Model != null;
        return false;
      }).ToList<Helicopter>();
      if (Enumerable.Count<Helicopter>((IEnumerable<Helicopter>) list) <= 0)
        return null;
      return list[0];
    }
  }

  public static Dictionary<int, Helicopter> GetHelicoptersDictionary()
  {
    Dictionary<int, Helicopter> dictionary = new Dictionary<int, Helicopter>();
    using (List<Helicopter>.Enumerator enumerator = PlayerFactory.GetHelicoptersList().GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        Helicopter current = enumerator.Current;
        // If two helicopters share a UserId, the first one in list order is kept.
        if (!dictionary.ContainsKey(current.UserId))
          dictionary.Add(current.UserId, current);
      }
    }
    return dictionary;
  }

  public static List<Helicopter> GetHelicoptersList(Team? team = null, bool? visible = null)
  {
    // Returns a new list built under the lock, so callers can iterate it without holding the lock.
    lock (PlayerFactory.ActiveHelicopters)
      return PlayerFactory.ActiveHelicopters.Where<Helicopter>(helicopter => {
        if (helicopter.Model != null)
        {
          // A null filter defaults to the helicopter's own value, so it always matches; with team
          // null and visible true, every visible helicopter with a model and a positive UserId is
          // returned.
          Team? teamFilter = team ?? helicopter.PlayerTeam;
          if (teamFilter == helicopter.PlayerTeam)
          {
            bool? visibleFilter = visible ?? helicopter.Model.Visible;
            return visibleFilter == helicopter.Model.Visible && helicopter.UserId > 0;
          }
        }
        return false;
      }).ToList<Helicopter>();
  }

  public static string GetLastUserName(int userId)
  {
    string userName;
    // Leaves userName null when the id has never been recorded.
    PlayerFactory.UserNames.TryGetValue(userId, out userName);
    return userName;
  }

  public static Helicopter GetMineHelicopter()
  {
    if (Helicopter.MineHelicopter == null || Helicopter.MineHelicopter.Model == null)
      return (Helicopter) null;
    return Helicopter.MineHelicopter;
  }

  public static List<Helicopter> GetOpponentHelicopters()
  {
    Team? team = null;
    // With a known team, only the other team is returned; with no team, as in non-team games,
    // every visible helicopter is returned.
    if (PlayerFactory.userStartDetails.Team != Team.Undefined)
      team = PlayerFactory.userStartDetails.Team != Team.Team1 ? Team.Team1 : Team.Team2;
    bool? visible = true;
    return PlayerFactory.GetHelicoptersList(team, visible);
  }

  public static void GoToChooseMission()
  {
    PlayerFactory.Instance.GoToMenu(GameDialog.ChooseMission);
  }

  public static void GoToMenu()
  {
    PlayerFactory.Instance.GoToMenu(GameDialog.MainMenu);
  }

  public static void HelicopterCreated(Helicopter h)
  {
    lock (PlayerFactory.ActiveHelicopters)
      PlayerFactory.ActiveHelicopters.Add(h);
  }

  public static void HelicopterDestroyed(Helicopter h)
  {
    lock (PlayerFactory.ActiveHelicopters)
      PlayerFactory.ActiveHelicopters.Remove(h);
  }

  public static bool IsHelicopterVisible(Vector3 ourPosition, Vector3 forward)
  {
    RaycastHit hitInfo;
    // Sphere-casts with radius 5 along the offset to the target, over exactly its length, against
    // the Water layer only; any hit counts as hidden.
    if (Physics.SphereCast(ourPosition, 5f, forward, out hitInfo, forward.magnitude, (int)LayerBitMask.Water) && hitInfo.collider != null)
      return false;
    return true;
  }

  public static bool IsMineHelicopter(int helicopterId)
  {
    // Reads the raw field, so this does not trigger the lazy id assignment done by UserId.
    return helicopterId == PlayerFactory.userStartDetails.UserId;
  }

  public static void LoadGame()
  {
    // Clearing the mission makes IsTrainingLoaded false before the network level loads.
    PlayerFactory.MissionDescription = (MissionDescriptionBase) null;
    // Removes the buffered RPCs of this view's group before the new load call is issued.
    Network.RemoveRPCsInGroup(PlayerFactory.Instance.NetworkView.group);
    if (AutoLoadedServer.IsAutoLoadedServer && GameContent.Instance != null)
      AutoLoadedServer.ChangeMap();
    // Sends the level name, the next level prefix and the dialog value 4, which RpcLoadLevel casts
    // to GameDialog and shows after loading.
    PlayerFactory.Instance.RpcBufferedCall(Assets.Scripts.Utils.RpcFunction.RpcLoadLevel, new object[3]
    {
      (object) Options.SelectedLevel.ToString(),
      (object) (CommonGameObject.LastLevelPrefix + 1),
      (object) 4
    });
  }

  public static void LoadTraining(MissionDescriptionBase missionDescription)
  {
    // Must be set first: IsTrainingLoaded depends on it, and StartGame uses that to pick
    // LoadTrainingLevel.
    PlayerFactory.MissionDescription = missionDescription;
    GuiMenuLoadingLevel.LevelToLoad = missionDescription.Level;
    GuiMenuLoadingLevel.Description = missionDescription;
    CommonGameObject.Instance.IsCalibrated = false;
    NetworkManager.ClientDisconnect(false);
    PlayerFactory.LoadLevel(missionDescription.Level.ToString());
    DialogsHelper.CurrentDialog = GameDialog.Game;
    PlayerFactory.isNeedToStartGame = true;
  }

  public static void SendChatMessage(string message)
  {
    PlayerFactory.Instance.RpcCall(Assets.Scripts.Utils.RpcFunction.RpcAddChatMessage, new object[2]
    {
      (object) PlayerFactory.UserId,
      (object) message
    });
  }

  public static void SendMenuChatMessage(string message)
  {
    PlayerFactory.Instance.RpcCall(Assets.Scripts.Utils.RpcFunction.RpcSendMenuChatMessage, new object[3]
    {
      (object) Profile.Pilot.Name,
      (object) message,
      (object) (int) Profile.ProfileData.Language
    });
  }

  public static void SendPing(NetworkPlayer networkPlayer)
  {
    PlayerFactory.Instance.RpcCall(Assets.Scripts.Utils.RpcFunction.RpcSendPing, new object[1]
    {
      (object) networkPlayer
    });
  }

  public static void UpdateUserName(int userId, string userName)
  {
    // Remove followed by Add works as an overwrite, so a repeated id does not throw.
    PlayerFactory.UserNames.Remove(userId);
    PlayerFactory.UserNames.Add(userId, userName);
  }

  protected override void Awake()
  {
    PlayerFactory.Instance = this;
    // Keeps this behaviour alive across the level loads it drives itself.
    Object.DontDestroyOnLoad(this);
  }

  protected override void OnApplicationQuit()
  {
    PlayerFactory.GoToMenu();
  }

  protected override void OnConnectedToServer()
  {
    Chat.ClearMessages();
  }

  protected override void OnFailedToConnect(NetworkConnectionError error)
  {
    // Notifies and leaves only for a running server inside a network game scene, and never during
    // training.
    if (PlayerFactory.IsTrainingLoaded || GameContent.Instance == null || !NetworkManager.IsServerStarted)
      return;
    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ConnectionLost), true, 5f, true);
    PlayerFactory.GoToMenu();
  }

  protected override void OnPlayerConnected(NetworkPlayer player)
  {
    // Chat sessions register no player and receive no game info.
    if (Options.GameType == GameType.Chat)
      return;
    // The id and team are computed before AddPlayer, so neither counts the joining player against
    // itself.
    int freeUserId = PlayerFactory.GetFreeUserId();
    Team playerTeam = PlayerFactory.CalculatePlayerTeam();
    PlayerFactory.AddPlayer(new ConnectedPlayer()
    {
      Id = freeUserId,
      Team = playerTeam,
      Guid = player.guid
    });
    Vector3 startPoint = GameContent.Instance == null ? Vector3.zero : RespawnManager.Instance.GetRespawnPoint(freeUserId);
    // Stays -1 when there is no game scene; RpcSetGameInfo treats a negative time as a broken
    // server.
    float leftGameTime = -1f;
    string startRating = string.Empty;
    if (GameContent.Instance != null)
    {
      if (AutoLoadedServer.IsAutoLoadedServer || NetworkManager.IsUserOnlineServerStarted == true || NetworkManager.IsLocalServerStarted)
      {
        // Starts an automatic round when this is the only connection or no rating exists yet.
        if (Network.connections.Length == 1 || GameContent.Instance.PlayersRating == null)
          GameContent.Instance.StartAutoRound();
      }
      if (GameContent.Instance.PlayersRating != null)
      {
        leftGameTime = GameContent.Instance.PlayersRating.LeftGameTime;
        startRating = GameContent.Instance.PlayersRating.GetRatingString();
      }
      else if (AutoLoadedServer.IsAutoLoadedServer)
      {
        // An auto-loaded server with no rating, or with no game scene, logs the state and quits
        // the application.
        UnityBehaviour.WriteToLog(string.Format("GameContent.Instance.PlayersRating == NULL", new object[0]), (DebugTag) null);
        Application.Quit();
      }
    }
    else if (AutoLoadedServer.IsAutoLoadedServer)
    {
      UnityBehaviour.WriteToLog(string.Format("OnPlayerConnected GameContent is null, connections:{0}", (object) Network.connections.Length), (DebugTag) null);
      Application.Quit();
    }
    // Sends the joining player its id, team, round state and the server options; the player count
    // is sent as MaxPlayersWithoutServerCurrent + 1.
    this.RpcCall(Assets.Scripts.Utils.RpcFunction.RpcSetGameInfo, player, new object[11]
    {
      (object) freeUserId,
      (object) (int) playerTeam,
      (object) leftGameTime,
      (object) startRating,
      (object) startPoint,
      (object) Options.NewServerName,
      (object) (int) Options.SelectedLevel,
      (object) (int) (Options.MaxPlayersWithoutServerCurrent + 1),
      (object) Options.RoundStake,
      (object) (int) Options.GameType,
      (object) Options.GameTime
    });
  }

  protected override void OnPlayerDisconnected(NetworkPlayer player)
  {
    PlayerFactory.DeletePlayer(player);
  }

  private static Team CalculatePlayerTeam()
  {
    if (Options.GameType != GameType.TeamGame)
      return Team.Undefined;
    int teamCount1 = PlayerFactory.GetTeamCount(Team.Team1);
    int teamCount2 = PlayerFactory.GetTeamCount(Team.Team2);
    // Ties go to Team1: 2 against 2 gives Team1, and 3 against 2 gives Team2.
    return teamCount1 <= teamCount2 ? Team.Team1 : Team.Team2;
  }

  private static void DrawWaitForRoundMenu(int leftGameTime)
  {
    GuiManager.Instance.HideGuiElements();
    GameContent.Instance.ShowWaitForRoundDialog(leftGameTime);
  }

  private static int GetTeamCount(Team team)
  {
    // Inside a game on a client, players are counted from helicopters; otherwise from the host's
    // ConnectedPlayers.
    if (GameContent.Instance != null && Network.isClient)
      return PlayerFactory.GetHelicoptersList(team).Count;
    return Enumerable.Where<ConnectedPlayer>((IEnumerable<ConnectedPlayer>) PlayerFactory.ConnectedPlayers, p => p.Team == team).ToList<ConnectedPlayer>().Count;
  }

  private static List<Helicopter> GetVisibleHelicopters()
  {
    List<Helicopter> list = new List<Helicopter>();
    foreach (Helicopter helicopter in PlayerFactory.GetHelicoptersList(null, true))
    {
      // Skips the own helicopter and any whose body renderer is not being drawn.
      if (helicopter != null && helicopter.UserId != PlayerFactory.UserId && helicopter.Model.BodyRenderer.isVisible)
      {
        Transform transform = Camera.main.transform;
        Vector3 position = helicopter.Model.Body.position;
        Vector3 forward = position - transform.position;
        Vector3 cameraPosition = transform.position;
        // Keeps targets within 90 degrees of the camera's forward direction whose line of sight
        // from the camera is not blocked by water.
        if (Vector3.Angle(transform.forward, forward) < 90.0 && PlayerFactory.IsHelicopterVisible(cameraPosition, forward))
          list.Add(helicopter);
      }
    }
    return list;
  }

  private static void LoadLevel(string levelToLoad)
  {
    CommonGameObject.Instance.ActivateGui();
    // Reset so Update stops running UpdateGame until the new target level has finished loading.
    PlayerFactory.loadLevelAsync = (AsyncOperation) null;
    PlayerFactory.levelToLoadAfrterLoadingScene = levelToLoad;
    // First stage: the Loading scene loads, and Update then calls the instance LoadLevel to start
    // the target.
    PlayerFactory.loadLoadingLevelAsync = Application.LoadLevelAsync(Level.Loading.ToString());
  }

  private static void LoadMenuLevelForCurrentUser()
  {
    GuiMenuLoadingLevel.LevelToLoad = Level.Menu;
    GuiMenuLoadingLevel.Description = (MissionDescriptionBase) null;
    DialogsHelper.CurrentDialog = GameDialog.MainMenu;
    PlayerFactory.LoadLevel(Level.Menu.ToString());
  }

  private void CheckServerAvailability()
  {
    // Leaves to the menu only when not training, the network is inactive, and a round with time
    // left is running.
    if (PlayerFactory.IsTrainingLoaded || !NetworkRigidbody.IsInactive || (GameContent.Instance == null || GameContent.Instance.PlayersRating == null) || GameContent.Instance.PlayersRating.LeftGameTime <= 0.0)
      return;
    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive), true, 5f, true);
    PlayerFactory.GoToMenu();
  }

  private void GoToMenu(GameDialog menuToLoadOnAwake)
  {
    GuiMenuLoadingLevel.LevelToLoad = Level.Menu;
    GuiMenuLoadingLevel.Description = (MissionDescriptionBase) null;
    CommonGameObject.Instance.ActivateGui();
    CommonGameObject.Instance.MenuToLoadOnAwake = menuToLoadOnAwake;
    // A server sends the menu load to all peers, clears its buffered RPCs and stops; a client
    // loads the menu locally and disconnects.
    if (NetworkManager.IsServerStarted)
    {
      this.RpcLoadMenu();
      Network.RemoveRPCsInGroup(this.NetworkView.group);
      NetworkManager.StopServer();
    }
    else
    {
      PlayerFactory.LoadMenuLevelForCurrentUser();
      NetworkManager.ClientDisconnect(true);
    }
    // Game data is cleared after the load has been started, so the next session starts with a
    // fresh id, team and respawn point.
    PlayerFactory.MissionDescription = (MissionDescriptionBase) null;
    PlayerFactory.ClearGameData();
    DialogsHelper.CurrentDialog = menuToLoadOnAwake;
  }

  private void HighlightVisibleHelicopters()
  {
    // The timer is reset only after an update, so ticks between firings are just accumulated.
    if (!this.timerEnemyIndicators.Tick(Time.deltaTime))
      return;
    GuiManager.Instance.UpdateEnemyIndicators(PlayerFactory.GetVisibleHelicopters());
    // The radar gets every helicopter except the own one, visible or not; the indicators get only
    // those currently in view.
    List<Helicopter> list = Enumerable.Where<Helicopter>(PlayerFactory.GetHelicoptersList(), h => h.UserId != PlayerFactory.userStartDetails.UserId).ToList<Helicopter>();
    GuiManager.Instance.UpdateRadar(list);
    this.timerEnemyIndicators.ResetTimer();
  }

  private void LoadLevel()
  {
    // Start loads the first scene through loadLoadingLevelAsync without setting a target, so this
    // returns early in that case.
    if (string.IsNullOrEmpty(PlayerFactory.levelToLoadAfrterLoadingScene))
      return;
    CommonGameObject.Instance.FreeMemory();
    int freeMemory = StoreKitBinding.GetFreeMemory();
    // The Menu level is always allowed; any other level is refused when reported free memory is
    // below 15.
    if (freeMemory < 15 && PlayerFactory.levelToLoadAfrterLoadingScene != Level.Menu.ToString())
    {
      StoreKitBinding.LogEvent("NotEnoughMemory");
      AlertHelper.AddAlertWindow(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughMemory), (object) freeMemory, (object) 15));
      // Cleared before GoToMenu, which sets a new target (the Menu) for the next load.
      PlayerFactory.levelToLoadAfrterLoadingScene = string.Empty;
      PlayerFactory.GoToMenu();
    }
    else
    {
      PlayerFactory.loadLevelAsync = Application.LoadLevelAsync(PlayerFactory.levelToLoadAfrterLoadingScene);
      PlayerFactory.levelToLoadAfrterLoadingScene = string.Empty;
    }
  }

  private void RpcLoadMenu()
  {
    GuiMenuLoadingLevel.LevelToLoad = Level.Menu;
    GuiMenuLoadingLevel.Description = (MissionDescriptionBase) null;
    // When RpcCall returns false, the menu is loaded locally instead.
    if (this.RpcCall(Assets.Scripts.Utils.RpcFunction.RpcLoadLevel, new object[3]
    {
      (object) Level.Menu.ToString(),
      (object) (CommonGameObject.LastLevelPrefix + 1),
      (object) 0
    }))
      return;
    PlayerFactory.LoadMenuLevelForCurrentUser();
  }

  [RPC]
  protected void RpcAddChatMessage(int userId, string message)
  {
    // Ignored outside a game scene.
    if (GameContent.Instance == null)
      return;
    GameContent.Instance.AddChatMessage(userId, message);
  }

  [RPC]
  protected void RpcAddScore(int playerId, int opponentUserId, int scoreToAdd)
  {
    if (GameContent.Instance == null)
      return;
    // Looked up before scoring so its death effect plays and the same helicopter is credited to
    // round rewards.
    Helicopter helicopter = PlayerFactory.GetHelicopter(opponentUserId);
    if (helicopter != null)
      helicopter.ShowDeathEffect();
    if (GameContent.Instance.PlayersRating != null)
    {
      // A positive score is a hit on the opponent; zero or less is recorded as a collision death
      // of playerId.
      if (scoreToAdd > 0)
        GameContent.Instance.PlayersRating.HitOpponent(playerId, opponentUserId);
      else
        GameContent.Instance.PlayersRating.CollisionDeath(playerId);
    }
    // Only the local pilot's profile changes: frags or crashes when they scored, deaths when they
    // were the opponent.
    if (playerId == PlayerFactory.UserId)
    {
      if (scoreToAdd > 0)
      {
        if (PlayerFactory.IsTrainingLoaded)
        {
          ++Profile.Pilot.Helicopter.FragsInSingleplayer;
        }
        else
        {
          if (GameContent.Instance != null && GameContent.Instance.MineHelicopterRoundRewards != null)
            GameContent.Instance.MineHelicopterRoundRewards.KillHelicopter(helicopter);
          ++Profile.Pilot.Helicopter.FragsInMultiplayer;
        }
      }
      else
        ++Profile.Pilot.Crashes;
    }
    else
    {
      if (opponentUserId != PlayerFactory.UserId)
        return;
      ++Profile.Pilot.Deaths;
    }
  }

  [RPC]
  protected IEnumerator RpcLoadLevel(string level, int levelPrefix, int dlg)
  {
    CommonGameObject.LastLevelPrefix = levelPrefix;
    // Sending and the message queue are paused during the load, so incoming network messages wait
    // until the new level exists; the prefix tags the new level's network messages.
    Network.SetSendingEnabled(this.NetworkView.group, false);
    Network.isMessageQueueRunning = false;
    Network.SetLevelPrefix(levelPrefix);
    PlayerFactory.LoadLevel(level);
    // loadLevelAsync becomes non-null only after the Loading scene has finished and the target
    // load has started, so this waits through both stages.
    while (PlayerFactory.loadLevelAsync == null || !PlayerFactory.loadLevelAsync.isDone)
      yield return 0;
    Network.isMessageQueueRunning = true;
    Network.SetSendingEnabled(this.NetworkView.group, true);
    DialogsHelper.CurrentDialog = (GameDialog) dlg;
    // The game starts only in a level that has a GameContent, such as a network map and not the
    // menu.
    PlayerFactory.isNeedToStartGame = GameContent.Instance != null;
  }

  [RPC]
  protected void RpcSendMenuChatMessage(string userName, string message, int languageId)
  {
    // The language id is parsed to Language, with Language.English passed as the default.
    NetworkManager.IncomingChatMessage(userName, message, Parser.To<Language>((object) languageId, Language.English));
  }

  [RPC]
  protected void RpcSendPing([UsedImplicitly] NetworkPlayer networkPlayer)
  {
    // Only a running server answers, and it sends the pong to the given player.
    if (!NetworkManager.IsServerStarted)
      return;
    this.RpcCall(Assets.Scripts.Utils.RpcFunction.RpcSendPong, networkPlayer, new object[0]);
  }

  [RPC]
  protected void RpcSendPong()
  {
    // Marks network activity for the client that sent the ping.
    NetworkRigidbody.SetNetworkActivity();
  }

  [RPC]
  protected void RpcSetGameInfo(int id, int playerTeam, float leftGameTime, string startRating, [UsedImplicitly] Vector3 startPoint, string gameName, int map, int maxConnectedPlayers, int roundStake, int gameType, int gameTime)
  {
    Options.SelectedLevel = (Level) map;
    Options.RoundStake = roundStake;
    Options.GameType = (GameType) gameType;
    Options.GameTime = gameTime;
    PlayerFactory.userStartDetails.Team = (Team) playerTeam;
    PlayerFactory.userStartDetails.UserId = id;
    PlayerFactory.userStartDetails.RespawnPoint = startPoint;
    // More than 60 seconds left joins the current round; 0 to 60 shows a wait dialog, so 45.6
    // shows 46; a negative time marks the server as broken.
    if (leftGameTime > 60.0)
    {
      if (GameContent.Instance != null)
      {
        GameContent.Instance.InitializeRating(leftGameTime, startRating);
      }
      else
      {
        AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive), true, 5f, true);
        PlayerFactory.GoToMenu();
      }
    }
    else if (leftGameTime >= 0.0)
    {
      PlayerFactory.DrawWaitForRoundMenu(Mathf.RoundToInt(leftGameTime));
    }
    else
    {
      NetworkManager.MarkServerAsBroken(GameContent.ActiveServer);
      AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive), false, 0.0f, true);
      PlayerFactory.GoToMenu();
    }
  }

  protected override void Start()
  {
    if (AutoLoadedServer.IsAutoLoadedServer)
      return;
    DialogsHelper.CurrentDialog = GameDialog.MainMenu;
    // On devices that cannot run the game, the NotSupportedDevice level loads in place of the
    // Menu.
    PlayerFactory.loadLoadingLevelAsync = Application.LoadLevelAsync(!Version.CanRunGame ? Level.NotSupportedDevice.ToString() : Level.Menu.ToString());
  }

  protected override void Update()
  {
    // UpdateGame runs every frame once the target level has finished loading.
    if (PlayerFactory.loadLevelAsync != null && PlayerFactory.loadLevelAsync.isDone)
      this.UpdateGame();
    if (PlayerFactory.loadLoadingLevelAsync == null || !PlayerFactory.loadLoadingLevelAsync.isDone)
      return;
    // Nulled first so the instance LoadLevel runs only once per Loading scene.
    PlayerFactory.loadLoadingLevelAsync = (AsyncOperation) null;
    this.LoadLevel();
  }

  private void StartGame()
  {
    if (!PlayerFactory.isNeedToStartGame)
      return;
    PlayerFactory.isNeedToStartGame = false;
    // Training levels and network levels are started through different GameContent entry points.
    if (PlayerFactory.IsTrainingLoaded)
      GameContent.Instance.LoadTrainingLevel();
    else
      GameContent.Instance.LoadNetworkLevel();
    DialogsHelper.CurrentDialog = GameDialog.Game;
  }

  private void UpdateActiveGame()
  {
    if (AutoLoadedServer.IsAutoLoadedServer)
      return;
    this.HighlightVisibleHelicopters();
    this.CheckServerAvailability();
  }

  private void UpdateGame()
  {
    if (GameContent.Instance != null)
    {
      // A client waits until RpcSetGameInfo has assigned its id; a server or training session
      // starts right away, and the active game updates only once the own helicopter exists.
      if (PlayerFactory.isNeedToStartGame && (NetworkManager.IsServerStarted || PlayerFactory.IsTrainingLoaded || PlayerFactory.userStartDetails.UserId > 0))
        this.StartGame();
      else if (GameContent.Instance.IsHelicopterInstantiated)
        this.UpdateActiveGame();
    }
  }
}
