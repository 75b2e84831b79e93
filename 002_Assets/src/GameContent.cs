using System;
using System.Collections.Generic;
using Assets.Scripts.Utils;
using Assets.Scripts.World.Players.Rewards;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Scripts.World.Players;
using Plugins.GameCenter;
using Scripts.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The content of a loaded map: the prefabs its projectiles and explosions are made of and its
/// limits (set by the map), the local helicopter, the round (rating, timer, end, pause) and the
/// chat of the game. The server runs the round and tells the clients when it starts and ends.
/// </summary>
public class GameContent : UnityBehaviour
{
    #region Fields

    /// <summary>
    /// Seconds between the server's rating updates to the clients.
    /// </summary>
    private const float SynkRatingInterval = 5f;

    private readonly ActionTimer synkRatingTimer = new ActionTimer(SynkRatingInterval);
    private CameraThirdPerson cameraThirdPerson;
    private bool isPaused;
    private bool isRatingPending;
    private float pendingLeftGameTime;
    private string pendingRating;

    #endregion

    #region Properties

    public static ServerInformation ActiveServer { get; set; }

    public static GameContent Instance { get; private set; }

    public GameObject AutoAimingRocket { get; set; }

    public GameObject AutoAimingRocketSimple { get; set; }

    public Object Bullet { get; set; }

    public GameObject BulletExplosion { get; set; }

    public List<ChatMessage> ChatMessages { get; private set; }

    public Object Explosion { get; set; }

    public GameObject ExplosionWater { get; set; }

    /// <summary>
    /// The map's lights and flares, shown while the flares option is on; null on maps without them.
    /// </summary>
    public GameObject Flares { get; set; }

    public GameObject GuiObject { get; set; }

    public GameObject HelicopterExplosion { get; set; }

    public GameObject HelicopterExplosionWater { get; set; }

    public bool IsHelicopterInstantiated { get; private set; }

    /// <summary>
    /// True while an in-game page shows: the player's helicopter stops, and a single-player game
    /// stands still.
    /// </summary>
    public bool IsPaused
    {
        get { return isPaused; }
        set
        {
            if (isPaused == value)
            {
                return;
            }

            isPaused = value;
            Helicopter helicopter = PlayerFactory.GetMineHelicopter();
            if (helicopter != null && value)
            {
                helicopter.Pause(IsWaitingForRound);
            }
            else if (helicopter != null)
            {
                helicopter.Resume();
            }

            if (PlayerFactory.IsTrainingLoaded && value)
            {
                ProjectileFactory.PauseAllProjectiles();
            }
            else if (PlayerFactory.IsTrainingLoaded)
            {
                ProjectileFactory.ResumeAllProjectiles();
            }
        }
    }

    public bool IsWaitingForRound { get; private set; }

    public Level Map { get; set; }

    public Vector3 MapLimitMax { get; set; }

    public Vector3 MapLimitMin { get; set; }

    public int MineHelicopterReinstantiationCount { get; private set; }

    public HelicopterRoundRewards MineHelicopterRoundRewards { get; private set; }

    /// <summary>
    /// The pilot's crashes when the round started.
    /// </summary>
    public int MyCrashesByThisRound { get; private set; }

    /// <summary>
    /// The helicopter prefab the players fly; its model is added by the helicopter itself.
    /// </summary>
    public Object PlayerHelicopter { get; set; }

    public PlayersRating PlayersRating { get; private set; }

    public Object Rocket { get; set; }

    public GameObject RocketExplosion { get; set; }

    #endregion

    #region Public methods

    /// <summary>
    /// Clears what one game leaves behind before the next one.
    /// </summary>
    public static void ClearGameData()
    {
        PlayerFactory.ClearGameData();
        if (Instance != null)
        {
            Instance.ChatMessages.Clear();
            Instance.PlayersRating = null;
        }
    }

    public static void FlaresOptionChanged()
    {
        if (Instance != null && Instance.Flares != null)
        {
            SetActiveWithAllChild(Instance.Flares, Profile.ProfileData.UseFlares);
        }
    }

    public static Quaternion GetRandomRotation()
    {
        return Quaternion.Euler(0f, UnityEngine.Random.Range(0f, 360f), 0f);
    }

    public static bool OutWorld(Vector3 position)
    {
        if (Instance == null)
        {
            return true;
        }

        Vector3 min = Instance.MapLimitMin;
        Vector3 max = Instance.MapLimitMax;
        return position.x < min.x || position.y < min.y || position.z < min.z ||
               position.x > max.x || position.y > max.y || position.z > max.z;
    }

    public void AddChatMessage(int userId, string message)
    {
        ChatMessages.Add(new ChatMessage { UserId = userId, Message = message });
    }

    /// <summary>
    /// Starts the round with the time left and the rating the server gave; it waits for the local
    /// helicopter when that is not created yet.
    /// </summary>
    public void InitializeRating(float leftGameTime, string rating)
    {
        pendingLeftGameTime = leftGameTime;
        pendingRating = rating;
        isRatingPending = true;
        CreatePendingRating();
    }

    public void LoadNetworkLevel()
    {
        Helicopter helicopter = InstantiateMineHelicopter(PlayerFactory.RespawnPoint, GetRandomRotation());

        // A dedicated server has no pilot flying: its helicopter only owns the round, hidden.
        if (AutoLoadedServer.IsAutoLoadedServer)
        {
            helicopter.Pause(true);
        }

        if (NetworkManager.IsServerStarted)
        {
            StartAutoRound();
        }
    }

    public void LoadTrainingLevel()
    {
        InstantiateMineHelicopter(PlayerFactory.RespawnPoint, GetRandomRotation());
        gameObject.AddComponent<MissionManager>();
        if (PlayerFactory.IsTrainingFreeFlyMission)
        {
            InitializeRating(Options.GameTime, null);
        }
    }

    public void ReInstantiateHelicopter(Vector3 position, Quaternion rotation)
    {
        MineHelicopterReinstantiationCount++;
        InstantiateMineHelicopter(position, rotation);
    }

    /// <summary>
    /// A player who joins in the last minute of a round waits for the next one.
    /// </summary>
    public void ShowWaitForRoundDialog(int leftGameTime)
    {
        IsWaitingForRound = true;
        GuiMenuInGamePause.Show(GuiMenuInGamePauseDialog.MultiplayerPauseWaitForRound);
    }

    /// <summary>
    /// Server: starts a new round and tells the clients waiting for it.
    /// </summary>
    public void StartAutoRound()
    {
        InitializeRating(Options.GameTime, null);
        RpcCall(RpcFunction.RpcStartRound, (float)Options.GameTime);
    }

    #endregion

    #region Engine messages

    protected override void Awake()
    {
        Instance = this;
        ChatMessages = new List<ChatMessage>();
        cameraThirdPerson = Camera.main != null ? Camera.main.GetComponent<CameraThirdPerson>() : null;
    }

    protected void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }

        // The camera stays with the game when the map and its helicopters go.
        if (cameraThirdPerson != null)
        {
            cameraThirdPerson.Transform.parent = null;
        }
    }

    protected override void Start()
    {
        WaterReflectionHelper.ChangeWaterReflectionLevel(Profile.ProfileData.WaterReflectionLevel);
        FlaresOptionChanged();
    }

    protected override void Update()
    {
        if (PlayersRating == null || PlayersRating.LeftGameTime <= 0f)
        {
            return;
        }

        PlayersRating.UpdatePlayers(PlayerFactory.GetHelicoptersList());
        if (!IsPaused || !PlayerFactory.IsTrainingLoaded)
        {
            PlayersRating.Tick(Time.deltaTime);
        }

        if (NetworkManager.IsServerStarted && synkRatingTimer.Tick(Time.deltaTime))
        {
            RpcCall(RpcFunction.RpcSynkRating, PlayersRating.GetRatingString(), PlayersRating.LeftGameTime);
            synkRatingTimer.ResetTimer();
        }
    }

    #endregion

    #region Remote calls

    [RPC]
    protected void RPCInstantiateIRCM(int userId, Vector3 position)
    {
        IRCMManager.AddIRCM(userId, position);
    }

    /// <summary>
    /// The round is over: the pay and the awards of the round, then the results page. A dedicated
    /// server loads the next round, on the next map, at once.
    /// </summary>
    [RPC]
    protected void RpcRoundFinished(string rating)
    {
        if (AutoLoadedServer.IsAutoLoadedServer)
        {
            PlayerFactory.LoadGame();
            return;
        }

        if (PlayersRating == null)
        {
            return;
        }

        Team winTeam;
        Dictionary<int, RoundResult> results = PlayersRating.CalculateExperience(rating, out winTeam);
        RewardImmortal.CheckAndPresent();
        RewardImmortalGold.CheckAndPresent();
        RewardBulletproof.CheckAndPresent();
        RewardBulletproofGold.CheckAndPresent();
        RewardVendetta.CheckAndPresent();
        RewardHeadhunter.CheckAndPresent();
        RewardHeadhunterGold.CheckAndPresent();
        RewardMassiveKiller.CheckAndPresent();
        RewardMassiveKillerGold.CheckAndPresent();
        RewardAssasin.CheckAndPresent();
        RewardAssasinGold.CheckAndPresent();
        RewardProdigy.CheckAndPresent();
        RewardProdigyGold.CheckAndPresent();
        ProjectileFactory.RemoveProjectiles();
        GuiMenuInGameMultiplayerRoundResult.Initialize(results, PlayersRating.IsUserCustomServer);
        GuiMenuInGamePause.Show(GuiMenuInGamePauseDialog.MultiplayerPauseRoundResult);
    }

    [RPC]
    protected void RpcStartRound(float gameTime)
    {
        if (IsWaitingForRound)
        {
            IsWaitingForRound = false;
            InitializeRating(gameTime, null);
            GuiMenuInGamePause.Hide();
            PlayerFactory.GetMineHelicopter().Respawn();
        }
    }

    [RPC]
    protected void RpcSynkRating(string rating, float leftGameTime)
    {
        if (Network.isClient && PlayersRating != null)
        {
            PlayersRating.SynkRating(rating, leftGameTime);
        }
    }

    #endregion

    #region Private methods

    private void CreatePendingRating()
    {
        if (!isRatingPending || PlayerFactory.GetMineHelicopter() == null)
        {
            return;
        }

        isRatingPending = false;
        PlayersRating = new PlayersRating(PlayerFactory.GetHelicoptersList(), pendingLeftGameTime, pendingRating);
        PlayersRating.RoundFinished += OnRoundFinished;
        PlayersRating.IsUserCustomServer = PlayerFactory.IsConnected &&
                                           (NetworkManager.IsUserOnlineServerStarted == true ||
                                            ActiveServer is UserOnlineServerInformation);
        MineHelicopterRoundRewards = new HelicopterRoundRewards();
        MyCrashesByThisRound = Profile.Pilot.Crashes;

        // The profile is saved now and then during the round; the results page saves it at once.
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = true;
    }

    private Helicopter InstantiateMineHelicopter(Vector3 position, Quaternion rotation)
    {
        // Only a dedicated server's helicopter stays off the network.
        var helicopterObject = (GameObject)(PlayerFactory.IsConnected && !AutoLoadedServer.IsAutoLoadedServer
                                                ? Network.Instantiate(PlayerHelicopter, position, rotation, 0)
                                                : Instantiate(PlayerHelicopter, position, rotation));
        var helicopter = helicopterObject.GetComponent<Helicopter>();
        HelicopterData helicopterData = Profile.Pilot.Helicopter;
        helicopter.Init(
            helicopterData.HelicopterModelType,
            helicopterData.SelectedSkin,
            PlayerFactory.UserId,
            Profile.Pilot.Name,
            PlayerFactory.PlayerTeam,
            Profile.Pilot.Rank,
            true);
        helicopter.StoreHelicopterOptions();
        if (cameraThirdPerson != null)
        {
            cameraThirdPerson.Init(helicopter);
        }

        if (isPaused)
        {
            helicopter.Pause(IsWaitingForRound);
        }

        IsHelicopterInstantiated = true;
        CreatePendingRating();
        return helicopter;
    }

    /// <summary>
    /// The server's end of the round counts; a client's own timer only waits for it.
    /// </summary>
    private void OnRoundFinished(object sender, EventArgs e)
    {
        if (!Network.isClient && !RpcCall(RpcFunction.RpcRoundFinished, PlayersRating.GetRatingString()))
        {
            RpcRoundFinished(PlayersRating.GetRatingString());
        }
    }

    #endregion
}
