/*
 * Simulates and syncs one player's helicopter in a networked match. Identity and options arrive
 * through the public Init or through buffered RpcSetHelicopterOptions calls, and the Model getter
 * builds the model the first time it is read after that. Each frame, Update reads input into
 * ControlAxis and adds PhysicsControlAxis, which holds bounce and death-spiral offsets. It then
 * integrates force into movement, smooths body, camera and cockpit angles, clamps the helicopter
 * to the map, and runs respawn, speed, audio and energy bookkeeping. Damage goes through Hit,
 * which sends an RPC or, when that call returns false, runs RpcHit directly. Collisions explode a
 * dying helicopter, and OnDestroy can re-create the local helicopter when the server never
 * confirmed it.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Utils.CollisionUtils;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using HelicopterBoosts = Assets.Resources.Objects.Helicopters.Scripts.Info.HelicopterBoosts;
using RoundRewards = Assets.Resources.Objects.Helicopters.Scripts.Info.RoundRewards;

public class Helicopter : UnityBehaviour
{
    #region Static Fields

    /// <summary>
    /// Target body pitch in degrees at full forward force. force.z is capped at half of MaxSpeed,
    /// so the pitch peaks at 35 on mobile. On desktop, ForwardAngle / 2 is integer division and
    /// gives 35, so the peak there is 17.5.
    /// </summary>
    private const int ForwardAngle = 70;
    /// <summary>
    /// On mobile this is the camera pitch reached at full forward force. On desktop it is
    /// multiplied by the camera axis every frame, and the result is clamped to ±20.
    /// </summary>
    private const int ForwardCameraAngle = 60;
    /// <summary>
    /// OnDestroy re-creates the local helicopter while the reinstantiation count is at most 3. Past
    /// that, it shows a notification and returns to the menu.
    /// </summary>
    private const int MaxHelicopterReinstantiations = 3;
    /// <summary>
    /// Reused in several places: the delay set by QueueRespawn, the inactivity timeout for remote
    /// helicopters, the batch size for flight-second accounting, and the height floor in
    /// UpdateAudioPitch.
    /// </summary>
    private const float RespawnInterval = 10f;
    /// <summary>
    /// Target roll in degrees for full horizontal input. Both the body and the camera use it.
    /// </summary>
    private const int StrafeAngle = 30;

    /// <summary>
    /// Written every frame by UpdateArcadeControl, after map clamping, but only for the player's
    /// own helicopter.
    /// </summary>
    public static Vector3 MinePosition = Vector3.zero;

    #endregion

    #region Fields

    public float ExtrapolationVelocity;
    /// <summary>
    /// Created with a 0.1 s interval in InitializeTimers. UpdateSpeed also uses that interval as
    /// the time divisor for speed and as the step for health regeneration and flight seconds.
    /// </summary>
    public ActionTimer UpdateSpeedTimer;
    /// <summary>
    /// Vector3.zero means "not yet sampled", and UpdateSpeed seeds it from the current position in
    /// that case. Respawn sets it to the spawn point so the teleport is not counted as speed.
    /// </summary>
    public Vector3 PreviousPosition = Vector3.zero;

    #endregion

    #region Properties

    /// <summary>
    /// Set in Init when the user id belongs to the local player.
    /// </summary>
    public static Helicopter MineHelicopter { get; private set; }

    [HideInInspector]
    public HelicopterControlAxis ControlAxis { get; private set; }

    /// <summary>
    /// force.y and force.z are velocities that CalculateForce accumulates across frames. force.x is
    /// recomputed every frame.
    /// </summary>
    [HideInInspector]
    public Vector3 Force
    {
        get { return force; }
    }

    [HideInInspector]
    public HelicopterInfo HelicopterInfo { get; private set; }

    public Skin? HelicopterModelSkin { get; private set; }
    public HelicopterModelType? HelicopterModelType { get; private set; }

    [HideInInspector]
    public HelicopterModelTypeDataBase HelicopterModelTypeData { get; private set; }

    [HideInInspector]
    public bool IsActive
    {
        // Reading Model may build the model first. The 0.1 hit-point threshold matches the kill
        // check in RpcHit.
        get { return Model != null && Model.Visible && HelicopterInfo.HitPoints > 0.1; }
    }

    [HideInInspector]
    public virtual bool IsAi
    {
        get { return false; }
    }

    public bool IsDrivingBack
    {
        // Becomes true when the smoothed pitch turns negative, which happens once force.z is
        // backward.
        get { return bodyRotationCurrent.z < -0.2; }
    }

    [HideInInspector]
    public bool IsFireBullet
    {
        // Gated on a visible model, so a hidden or exploded helicopter reports that it is not
        // firing. UpdateGunAudioSources relies on this to stop its loops.
        get { return isFireBullet && Model != null && Model.Visible; }
        set { isFireBullet = value; }
    }

    [HideInInspector]
    public bool IsFireIrcm
    {
        get { return isFireIrcm && Model != null && Model.Visible; }
        set { isFireIrcm = value; }
    }

    [HideInInspector]
    public bool IsFireRocket
    {
        get { return isFireRocket && Model != null && Model.Visible; }
        set { isFireRocket = value; }
    }

    public bool IsGod { get; set; }

    [HideInInspector]
    public bool IsLocal { get; private set; }

    [HideInInspector]
    public bool IsMine
    {
        // Looked up on each read, so the result follows any later change to UserId.
        get { return PlayerFactory.IsMineHelicopter(UserId); }
    }

    public bool IsRemoteHelicopterInactive
    {
        // Always false for a local helicopter. A remote one becomes inactive once more than 10
        // seconds have passed since SetHelicopterActivity, and Update then destroys it.
        get { return !IsLocal && Time.time - LastActivityTime > RespawnInterval; }
    }

    [HideInInspector]
    public HelicopterModel Model
    {
        get
        {
            // Lazy build. A model is created only once the type is known, either from the public
            // Init or from options buffered for this UserId. When only buffered options exist, the
            // private Init consumes them first, then InitHelicopter builds the model. Otherwise
            // this returns null, and Update treats null as "skip this frame".
            if (model == null)
            {
                if (HelicopterModelType.HasValue || usersToInitialize.ContainsKey(UserId))
                    if (model == null)
                    {
                        if (!HelicopterModelType.HasValue)
                            Init(usersToInitialize[UserId]);

                        InitHelicopter();
                    }
            }
            return model;
        }
    }

    [HideInInspector]
    public HelicopterControlAxis PhysicsControlAxis { get; private set; }

    [HideInInspector]
    public Team PlayerTeam { get; private set; }

    [HideInInspector]
    public Rank Rank { get; private set; }

    [HideInInspector]
    public float Speed { get; private set; }

    [HideInInspector]
    public int UserId { get; set; }

    [HideInInspector]
    public string UserName { get; private set; }

    /// <summary>
    /// Set by QueueRespawn and cleared by Respawn. While it is set, ProcessRespawn counts down,
    /// UpdateAxises drives a downward spiral, and collisions explode the helicopter.
    /// </summary>
    private bool IsNeedToRespawn { get; set; }
    /// <summary>
    /// Set to the current time when the model is created, and afterwards through
    /// SetHelicopterActivity.
    /// </summary>
    private float LastActivityTime { get; set; }

    #endregion

    #region Events

    public event EventHandler HelicopterDied;
    public event EventHandler HelicopterFireIrcm;
    public event EventHandler<HitEventArgs> HelicopterHit;

    #endregion

    #region Fields

    /// <summary>
    /// Limits the damage and push-back checks in OnCollisionStay to one per 0.5 s of continuous
    /// contact.
    /// </summary>
    private readonly ActionTimer collisionStayTimer = new ActionTimer(0.5f);

    /// <summary>
    /// Options received by RPC, keyed by user id. Each entry stays until the Model getter consumes
    /// it through the private Init.
    /// </summary>
    private readonly Dictionary<int, HelicopterInitialParameters> usersToInitialize =
        new Dictionary<int, HelicopterInitialParameters>();

    private HelicopterModel model;
    /// <summary>
    /// Reset in Awake and set only by the server's confirmation RPC. Update uses it to decide
    /// whether the local client should re-create its helicopter.
    /// </summary>
    private bool isInitializedOnServer;
    protected bool IsPaused;
    /// <summary>
    /// Smoothed body angles: z is forward pitch, x is roll from strafing and y is lean from
    /// turning.
    /// </summary>
    private Vector3 bodyRotationCurrent = Vector3.zero;
    private Vector3 cameraRotationCurrent = Vector3.zero;
    private Vector3 cockpitRotationCurrent = Vector3.zero;
    private Vector3 collisionEnterPoint = Vector3.zero;
    private ActionTimer autoAimingRocketTimer;
    /// <summary>
    /// Set to the smoke effect's duration by ShowDeathEffect and decremented in Update. Once it
    /// drops below zero, the effect object is deactivated.
    /// </summary>
    private float deathSmokeCountDown;
    /// <summary>
    /// Grows in 0.1 s steps for the player's own helicopter and is flushed to the profile every 10
    /// s. Update also compares it against the reinstantiation threshold.
    /// </summary>
    private float flightSeconds;
    private Vector3 force = Vector3.zero;
    private bool isFireBullet;
    private bool isFireIrcm;
    private bool isFireRocket;
    /// <summary>
    /// Passed by ref to the model's start-point calculation, which can change which side fires
    /// next.
    /// </summary>
    private bool isLeftBullet = true;
    private bool isLeftRocket = true;
    private AudioSource machineGunAudioSource;
    private ActionTimer machineGunTimer;
    private Vector3 mapLimitMax;
    private Vector3 mapLimitMin;
    /// <summary>
    /// Vector3.zero means no reinstantiation is pending. Update stores the pose here just before
    /// destroying the object, and OnDestroy consumes it.
    /// </summary>
    private Vector3 needToReInstantiatePosition = Vector3.zero;
    private Quaternion needToReInstantiateRotation = Quaternion.identity;
    /// <summary>
    /// Built with ParkingManager.Update and 0.1 s, and ticked only for the player's own helicopter
    /// while it is not paused.
    /// </summary>
    private ActionTimer<Helicopter> parkingTimer;
    /// <summary>
    /// Seconds left until Respawn runs. QueueRespawn starts it at 10, and ExplodeHelicopter
    /// shortens it to 1.
    /// </summary>
    private float respawnTimer;
    private AudioSource rocketGunAudioSource;
    private ActionTimer rocketTimer;
    /// <summary>
    /// Yaw in degrees for the current frame. CalculateForce computes it, and UpdateArcadeControl
    /// applies it about the up axis.
    /// </summary>
    private float rotation;
    private float trainingLevelChangeTimer;

    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// Sends the player's options as a plain RPC with enums cast to int for transport. Reading
    /// Model here may build the model.
    /// </summary>
    public static void SendMineOptions()
    {
        var mineHelicopter = PlayerFactory.GetMineHelicopter();
        if (mineHelicopter != null)
            mineHelicopter.RpcCall(
                RpcFunction.RpcSetHelicopterOptions, 
                mineHelicopter.UserId, 
                mineHelicopter.UserName, 
                (int)mineHelicopter.Model.Type, 
                (int)mineHelicopter.Model.Skin, 
                (int)mineHelicopter.PlayerTeam, 
                (int)mineHelicopter.Rank);
    }

    public void FireAutoAimingRocket(Helicopter target)
    {
        // Only a local helicopter with auto-aiming rockets left can fire one. A null target is
        // sent as id 0.
        if (IsLocal && HelicopterInfo.AutoAimingRockets > 0)
        {
            HelicopterInfo.AutoAimingRockets--;
            Vector3 startPosition;
            Vector3 fireDirection;
            Model.CalculateStartAndForwardForRocket(ref isLeftRocket, out fireDirection, out startPosition);
            ProjectileFactory.FireRocketWithAutoAiming(
                ProjectileType.RocketWithAutoAiming, 
                fireDirection, 
                startPosition, 
                UserId, 
                HelicopterInfo.AutoAimingRocketDamage, 
                300.0f, 
                target != null ? target.UserId : 0);
        }
    }

    public void FireBullet()
    {
        // A local helicopter fires only with bullets left. A remote copy fires whatever its
        // counter says, so replicated shots still appear.
        if (HelicopterInfo.Bullets > 0 || !IsLocal)
        {
            HelicopterInfo.Bullets--;
            Vector3 startPosition;
            Vector3 fireDirection;
            Model.CalculateStartAndForwardForBullet(ref isLeftBullet, out fireDirection, out startPosition);

            ProjectileFactory.FireBullet(fireDirection, startPosition, UserId, HelicopterInfo.BulletDamage, 2000.0f);
        }
    }

    public void FireIrcm()
    {
        // Listeners are notified before the countermeasure launches.
        if (HelicopterFireIrcm != null)
            HelicopterFireIrcm(this, new EventArgs());

        IRCMManager.LaunchIRCM(this);
    }

    public void FireRocket()
    {
        // Same ammo rule as FireBullet, applied to rockets.
        if (HelicopterInfo.Rockets > 0 || !IsLocal)
        {
            HelicopterInfo.Rockets--;
            Vector3 startPosition;
            Vector3 fireDirection;
            Model.CalculateStartAndForwardForRocket(ref isLeftRocket, out fireDirection, out startPosition);
            ProjectileFactory.FireRocket(fireDirection, startPosition, UserId, HelicopterInfo.RocketDamage, 1000.0f);
        }
    }

    // A call for hiding the helicopter explosion effect. If 'stopEmmit' argument is set on true
    // then the effect stop emmition and will be hided later.
    public void HideDeathEffect(bool stopEmmit = true)
    {
        // Stopping emission lets particles already in the air finish. The object is deactivated
        // only after the countdown has gone negative, which is when Update calls this with false.
        if (stopEmmit)
            Model.EffectDeathSmoke.enableEmission = false;

        if (deathSmokeCountDown < 0)
            Model.EffectDeathSmoke.gameObject.active = false;
    }

    public virtual void Hit(int playerId, int damage, ProjectileType projectileType)
    {
        // When RpcCall returns false, damage is applied locally through RpcHit. The HelicopterHit
        // event is raised in both cases.
        if (!RpcCall(RpcFunction.RpcHit, playerId, damage, (int)projectileType))
            RpcHit(playerId, damage, (int)projectileType);
        InvokeHelicopterHit(new HitEventArgs(projectileType));
    }

    public void Init(
        HelicopterModelType helicopterModelType, 
        Skin skin, 
        int userId, 
        string userName, 
        Team team, 
        Rank rank, 
        bool isLocal)
    {
        // IsLocal and UserId must be assigned before the IsMine check, because IsMine reads
        // UserId. The model is not built here; the Model getter builds it once HelicopterModelType
        // has a value.
        IsLocal = isLocal;
        UserId = userId;
        if (IsMine)
            MineHelicopter = this;

        UserName = userName;
        Rank = rank;
        PlayerTeam = team;
        HelicopterModelType = helicopterModelType;
        HelicopterModelSkin = skin;
        HelicopterModelTypeData =
            HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        // Runs after the type data is set. Subclasses can override GetHelicopterInfo.
        HelicopterInfo = GetHelicopterInfo();

        // Cached for LimitMapBounds, which clamps the position to these bounds every frame.
        mapLimitMin = GameContent.Instance.MapLimitMin;
        mapLimitMax = GameContent.Instance.MapLimitMax;

        // The gun timers must exist before Update passes them to GunUtils.UpdateGuns.
        InitializeTimers();
    }

    public void InvokeHelicopterHit(HitEventArgs e)
    {
        EventHandler<HitEventArgs> handler = HelicopterHit;
        if (handler != null)
            handler(this, e);
    }

    public void Pause(bool hide = false)
    {
        // Only flags and audio change here, and the component stays enabled. Resume re-enables it
        // and restarts the engine sound.
        IsPaused = true;
        IsFireBullet = IsFireRocket = false;
        if (hide && Model != null)
            Model.Pause();
        StopAllSounds();
    }

    public void QueueRespawn()
    {
        // Starts a 10 s countdown. An explosion before then shortens it to 1 s.
        IsNeedToRespawn = true;
        respawnTimer = RespawnInterval;
    }

    public virtual void Respawn()
    {
        // Resets stats, then teleports to a respawn point with a random rotation and clears all
        // motion state. New control axes discard any bounce or death-spiral offsets left in
        // PhysicsControlAxis.
        IsNeedToRespawn = false;
        HelicopterInfo.ResetHelicopterInfo();
        Transform.position = RespawnManager.Instance.GetRespawnPoint(UserId);
        Transform.rotation = GameContent.GetRandomRotation();
        Speed = 0.0f;
        PreviousPosition = Transform.position;

        // Camera and cockpit angles and the bullet-hole overlay belong only to the player's own
        // view.
        if (IsMine)
        {
            cameraRotationCurrent = Vector3.zero;
            cockpitRotationCurrent = Vector3.zero;
            GuiManager.Instance.ClearAllHoles();
        } 

        force = Vector3.zero;
        rotation = 0.0f;
        bodyRotationCurrent = Vector3.zero;
        ControlAxis = new HelicopterControlAxis();
        PhysicsControlAxis = new HelicopterControlAxis();

        Model.Respawn();
    }

    public void Resume()
    {
        IsPaused = false;
        Enabled = true;
        Audio.Play();
    }

    public void SetHelicopterActivity(float lastActivityTime)
    {
        LastActivityTime = lastActivityTime;
    }

    // A call for showing the helicopter explosion effect.
    public void ShowDeathEffect()
    {
        // The countdown starts at the effect's duration, and Update later hides the effect when it
        // runs out.
        deathSmokeCountDown = Model.EffectDeathSmoke.duration;
        Model.EffectDeathSmoke.gameObject.active = true;
        Model.EffectDeathSmoke.enableEmission = true;
        Model.EffectDeathSmoke.Play(true);
    }

    public void StoreHelicopterOptions()
    {
        // Sent as a buffered RPC so clients that join later still receive these options, and only
        // from the local owner.
        if (IsLocal)
            RpcBufferedCall(
                RpcFunction.RpcSetHelicopterOptions, 
                UserId, 
                UserName, 
                (int)Model.Type, 
                (int)Model.Skin, 
                (int)PlayerTeam, 
                (int)Rank);
    }

    #endregion

    #region Methods

    protected override void Awake()
    {
        // Awake clears the flag that only the server's confirmation RPC sets.
        isInitializedOnServer = false;
    }

    protected virtual HelicopterInfo GetHelicopterInfo()
    {
        return HelicopterInfoHelper.GetHelicopterInfoForCurrentPilot(this);
    }

    protected override void OnCollisionEnter(Collision collision)
    {
        // Collisions are handled only where the helicopter is simulated locally. A live helicopter
        // takes collision damage, camera shake and a bounce, and its position is recorded for
        // OnCollisionStay. A dying one that is still visible explodes on contact.
        if (IsLocal)
        {
            if (IsActive)
            {
                CollisionManager.CheckCollisions(this, collision);

                Model.ShakeCamera();
                CheckHitPointsLevelToDestroy(collision);

                BounceHelicopter();
                collisionEnterPoint = Transform.position;
            }
            else if (IsNeedToRespawn && Model.Visible)
                ExplodeHelicopter(collision);
        }
    }

    protected override void OnCollisionStay(Collision collision)
    {
        if (IsLocal)
        {
            // A dying helicopter explodes while touching anything. A live one runs damage checks
            // at most once per timer period. For the player's own helicopter, the position is then
            // set back to the entry point. For example, at (10,5,0) with entry point (8,5,0) it
            // adds (-2,0,0) and ends at (8,5,0).
            if (HelicopterInfo.HitPoints <= 0.5f && IsNeedToRespawn)
            {
                ExplodeHelicopter(collision);
            }
            else if (HelicopterInfo.HitPoints > 0.0f && collisionStayTimer.Tick(Time.deltaTime))
            {
                CollisionManager.CheckCollisions(this, collision);
                CheckHitPointsLevelToDestroy(collision);

                if (IsMine && collisionEnterPoint != Vector3.zero)
                    Transform.position += collisionEnterPoint - Transform.position;
                collisionStayTimer.ResetTimer();
            }
        }
    }

    protected void OnDestroy()
    {
        // A pending pose from Update means the local helicopter is being re-created. While the
        // count is at most 3 it is re-spawned at that pose; past that, a 5 s localized notice is
        // shown and the game returns to the menu. The pending fields are cleared either way.
        PlayerFactory.HelicopterDestroyed(this);
        if (needToReInstantiatePosition != Vector3.zero)
        {
            if (GameContent.Instance != null)
            {
                if (GameContent.Instance.MineHelicopterReinstantiationCount <= MaxHelicopterReinstantiations)
                    GameContent.Instance.ReInstantiateHelicopter(
                        needToReInstantiatePosition, needToReInstantiateRotation);
                else
                {
                    AlertHelper.AddNotification(
                        LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive), 
                        true, 
                        5.0f, 
                        true);
                    PlayerFactory.GoToMenu();
                }
            }

            needToReInstantiateRotation = Quaternion.identity;
            needToReInstantiatePosition = Vector3.zero;
        }

        // A death smoke that is still playing is detached so it outlives this object, then
        // destroyed after its duration.
        if (Model != null && Model.EffectDeathSmoke != null && Model.EffectDeathSmoke.isPlaying)
        {
            Model.EffectDeathSmoke.transform.parent = null;
            Destroy(Model.EffectDeathSmoke.gameObject, Model.EffectDeathSmoke.duration);
        }
    }

    protected override void OnNetworkInstantiate(NetworkMessageInfo msg)
    {
        // Only the server replies, and only to the client that instantiated this helicopter. The
        // reply sets isInitializedOnServer on that client.
        if (NetworkManager.IsServerStarted && msg.sender.guid != "0")
            RpcCall(RpcFunction.RpcHelicopterInitializedOnServer, msg.sender, null);
    }

    [RPC]
    protected void RpcHelicopterInitializedOnServer()
    {
        isInitializedOnServer = true;
    }

    [RPC]
    protected void RpcHit(int playerId, int damage, int projectileType)
    {
        // Rating credit is recorded on the server or in training free flight, and never for
        // self-damage.
        if ((NetworkManager.IsServerStarted || PlayerFactory.IsTrainingFreeFlyMission) &&
            GameContent.Instance != null && GameContent.Instance.PlayersRating != null &&
            playerId != UserId)
        {
            GameContent.Instance.PlayersRating.Hit(playerId, damage);
        }

        // damage for players
        if (IsActive && playerId != UserId)
        {
            var attacker = PlayerFactory.GetHelicopter(playerId);

            if (Options.GameType == GameType.DeathMatch ||
                Options.GameType == GameType.Victim ||
                (attacker != null && attacker.PlayerTeam != PlayerTeam))
            {
                // Accuracy statistics are counted only on the machine whose own helicopter fired
                // the shot.
                if (PlayerFactory.IsMineHelicopter(playerId))
                {
                    switch ((ProjectileType)projectileType)
                    {
                        case ProjectileType.Bullet:
                            Profile.Pilot.BulletHitCount++;
                            break;
                        case ProjectileType.Rocket:
                            Profile.Pilot.RocketHitCount++;
                            break;
                        case ProjectileType.RocketWithAutoAiming:
                            Profile.Pilot.AutoRocketHitCount++;
                            break;
                    }
                }

                AudioManager.Play(
                    projectileType != (int)ProjectileType.Bullet
                        ? AudioEvent.HitVehicleWithRocket
                        : AudioEvent.HitVehicleWithBullet, 
                    Transform.position);

                // Bullets do not shake the camera; rockets and every other projectile type do.
                if (projectileType != (int)ProjectileType.Bullet)
                    Model.ShakeCamera();

                if (IsMine)
                {
                    GuiManager.Instance.AddBulletHole((ProjectileType)projectileType);

                    // not for site damage
                    if (projectileType != (int)ProjectileType.SiteShell)
                        RoundRewards.AddDamage(damage);
                }

                HelicopterInfo.SetDamage(damage);
                // The 0.1 threshold matches IsActive. The owner's machine awards the kill once and
                // re-enables the component.
                if (HelicopterInfo.HitPoints <= 0.1 && IsLocal)
                {
                    Enabled = true;
                    PlayerFactory.AddScore(playerId, UserId, 1);
                }
            }

            // damage for mission
            if (playerId < 0 && MissionManager.Instance != null)
            {
                var missionObject = MissionManager.Instance.GetMissionObjectById(playerId);
                if (missionObject != null && missionObject.PlayerTeam != PlayerTeam)
                {
                    AudioManager.Play(
                        projectileType != (int)ProjectileType.Bullet
                            ? AudioEvent.HitVehicleWithRocket
                            : AudioEvent.HitVehicleWithBullet, 
                        Transform.position);

                    if (projectileType != (int)ProjectileType.Bullet)
                        Model.ShakeCamera();

                    if (IsMine)
                        GuiManager.Instance.AddBulletHole((ProjectileType)projectileType);

                    HelicopterInfo.SetDamage(damage);
                }
            }
        }
    }

    [RPC]
    protected void RpcSetHelicopterOptions(
        int userId, 
        string userName, 
        int helicopterModel, 
        int helicopterSkin, 
        int playerTeam, 
        int rank)
    {
        // Remove before Add, so repeated options for the same user replace the entry instead of
        // throwing on a duplicate key.
        usersToInitialize.Remove(userId);
        usersToInitialize.Add(
            userId, 
            new HelicopterInitialParameters
            {
                ModelType = (HelicopterModelType)helicopterModel, 
                ModelSkin = (Skin)helicopterSkin, 
                Team = (Team)playerTeam, 
                UserId = userId, 
                UserName = userName, 
                Rank = (Rank)rank
            });
    }

    protected override void Start()
    {
        // Start and OnDestroy register and unregister the helicopter with PlayerFactory.
        PlayerFactory.HelicopterCreated(this);
    }

    protected override void Update()
    {
        // The frame runs only once the model exists and ratings, training or a waiting round are
        // present. Inactivity and reinstantiation checks come first because they destroy the
        // object. Input is read before movement, and speed is sampled after movement so it
        // includes this frame's displacement.
        if (Model != null && GameContent.Instance != null)
        {
            if ((GameContent.Instance.PlayersRating != null || PlayerFactory.IsTrainingLoaded ||
                 GameContent.Instance.IsWaitingForRound))
            {
                if (IsRemoteHelicopterInactive)
                {
                    Destroy(gameObject);
                    return;
                }

                // The client waits longer on each retry for the server's confirmation. With 0
                // previous reinstantiations it waits 3 s, with 1 it waits 6 s, and with 2 it waits
                // 9 s.
                if (IsMine && Network.isClient && !isInitializedOnServer &&
                    flightSeconds > 3 * (GameContent.Instance.MineHelicopterReinstantiationCount + 1))
                {
                    needToReInstantiatePosition = Transform.position;
                    needToReInstantiateRotation = Transform.rotation;
                    // OnDestroy picks up the stored pose and re-creates the helicopter there.
                    DestroyObject(gameObject);
                    return;
                }

                UpdateAxises();
                UpdateArcadeControl();
                ProcessRespawn();
                UpdateSpeed();
                UpdateGunAudioSources();
                UpdateEnergy();

                Model.Update();
                GunUtils.UpdateGuns(this, machineGunTimer, rocketTimer, autoAimingRocketTimer);

                if (IsMine && !IsPaused)
                {
                    AutoAimingManager.Update(this, Time.deltaTime);
                    parkingTimer.Tick(this, Time.deltaTime);
                }
                StoreLastPosition();

                // When the countdown crosses zero, HideDeathEffect(false) deactivates the smoke
                // without touching emission.
                if (deathSmokeCountDown > 0.0f)
                {
                    deathSmokeCountDown -= Time.deltaTime;
                    if (deathSmokeCountDown < 0.0f)
                        HideDeathEffect(false);
                }
            }
        }
    }

    private void AddGunAudioSources()
    {
        // Two looping sources on the same object, neither playing on awake. UpdateGunAudioSources
        // starts and stops them. They are added once, when the model is built.
        machineGunAudioSource = gameObject.AddComponent<AudioSource>();
        machineGunAudioSource.playOnAwake = false;
        machineGunAudioSource.clip = AudioManager.GetAudioClipForFireMachineGun();
        machineGunAudioSource.volume = 1.0f;
        machineGunAudioSource.loop = true;

        rocketGunAudioSource = gameObject.AddComponent<AudioSource>();
        rocketGunAudioSource.playOnAwake = false;
        rocketGunAudioSource.clip = AudioManager.GetAudioClipForFireRocketGun();
        rocketGunAudioSource.volume = 1.0f;
        rocketGunAudioSource.loop = true;
    }

    private void BounceHelicopter()
    {
        // Only the player's own helicopter bounces. The physics axis becomes minus five times the
        // input, minus its old value, so the summed axis pushes against the input. For example,
        // forward input 1 with physics 0 gives -5 and a combined -4. CalmSpeed is set to 5 here
        // and to 1 during the death spiral.
        if (IsMine)
        {
            PhysicsControlAxis.CalmSpeed = 5.0f;
            PhysicsControlAxis.Forward = -5.0f * ControlAxis.Forward - PhysicsControlAxis.Forward;
            PhysicsControlAxis.Vertical = -5.0f * ControlAxis.Vertical - PhysicsControlAxis.Vertical;
            PhysicsControlAxis.Horizontal = -5.0f * ControlAxis.Horizontal - PhysicsControlAxis.Horizontal;
        }
    }

    // Calculate the force for rotating and moving the helicopter.
    // Float variables dx, dy, dz, ry are values of horizontal, vertical, forward and rotation axises as numbers
    // between -1 and 1.
    private Vector3 CalculateForce(float dx, float dy, float dz, float ry)
    {
        // Near the ceiling, inputs are scaled down first. force.x and rotation are recomputed
        // every frame, while force.y and force.z build up across frames and decay.
        if (IsMine)
            LimitMaxHeight(ref dx, ref dy, ref dz, ref ry);

        // The factor (MaxSpeed + 100) / 400 scales strafe and yaw. MaxSpeed 300 gives a factor of
        // 1, and 700 gives 2.
        force.x = 60.0f * dx * Time.deltaTime * (HelicopterInfo.MaxSpeed + 400.0f - 300.0f) / 400.0f;
        force.y += 50.0f * dy * Time.deltaTime;
        force.z += 75.0f * dz * Time.deltaTime;

        rotation = 50.0f * ry * Time.deltaTime * (HelicopterInfo.MaxSpeed + 400.0f - 300.0f) / 400.0f;

        // Each frame, vertical velocity loses a deltaTime fraction and forward velocity half that.
        // At deltaTime 0.02, force.y keeps 98% and force.z keeps 99%.
        force.y = force.y * (1.0f - 1.0f * Time.deltaTime);
        force.z = force.z * (1.0f - 0.5f * Time.deltaTime);

        // During the death spiral, vertical speed is not clamped. Forward speed is clamped to half
        // of MaxSpeed in both directions.
        if (Mathf.Abs(force.y) > HelicopterInfo.MaxVerticalSpeed && !IsNeedToRespawn)
            force.y = Mathf.Sign(force.y) * HelicopterInfo.MaxVerticalSpeed;
        if (Mathf.Abs(force.z) > 0.5 * HelicopterInfo.MaxSpeed)
            force.z = Mathf.Sign(force.z) * HelicopterInfo.MaxSpeed * 0.5f;

        // y and z are velocities and are turned into this frame's displacement. x already includes
        // deltaTime.
        return new Vector3(force.x, force.y * Time.deltaTime, force.z * Time.deltaTime);
    }

    //check collision and hit points
    private void CheckHitPointsLevelToDestroy(Collision collision)
    {
        // Only a local helicopter with no hit points left explodes here. The pilot loses a point
        // unless the collider is an explosion fired by another player. A crash into scenery or
        // into one's own explosion counts as suicide.
        var collider = collision.collider;
        if (IsLocal && HelicopterInfo.HitPoints <= 0)
        {
            ExplodeHelicopter(collision);

            // check for colliding with our rocket's or bullets's explosion
            var explosion = collider.gameObject.GetComponent<ExplosionNew>();
            if (explosion != null)
            {
                if (UserId == explosion.PlayerId)
                {
                    // killing self for suicide
                    PlayerFactory.AddScore(UserId, 0, -1);
                }
            }
            else
            {
                // killing self for suicide
                PlayerFactory.AddScore(UserId, 0, -1);
            }
        }
    }

    private void ExplodeHelicopter(Collision collision)
    {
        // Runs once per life, because it hides the model. Hiding the model also makes IsActive
        // false, which stops further collision damage. The respawn wait is shortened to 1 s, and
        // HelicopterDied is raised.
        if (Model.Visible)
        {
            Model.Visible = false;
            respawnTimer = 1.0f;
            ProjectileFactory.Instance.ShowHelicopterExplosion(collision, UserId);
            OnHelicopterDied(new EventArgs());
        }
    }

    private void Init(HelicopterInitialParameters parameters)
    {
        // Buffered options always describe a remote helicopter, so isLocal is false. The entry is
        // then removed so it is not applied again.
        Init(
            parameters.ModelType, 
            parameters.ModelSkin, 
            parameters.UserId, 
            parameters.UserName, 
            parameters.Team, 
            parameters.Rank, 
            false);
        usersToInitialize.Remove(UserId);
    }

    private void InitHelicopter()
    {
        // A missing skin falls back to Skin.Default. Stamping the activity time here starts the
        // remote inactivity timeout from when the model is created.
        if (model == null && HelicopterModelType.HasValue)
        {
            model = new HelicopterModel(this, HelicopterModelType.Value, HelicopterModelSkin ?? Skin.Default);

            InitializeSound();
            ControlAxis = new HelicopterControlAxis();
            PhysicsControlAxis = new HelicopterControlAxis();
            SetHelicopterActivity(Time.time);
            PlayerFactory.UpdateUserName(UserId, UserName);
        }
    }

    private void InitializeSound()
    {
        // The engine starts at pitch 0.4. For the player's own helicopter, UpdateAudioPitch later
        // retunes it from speed and height.
        Audio.clip = AudioManager.GetHelicopterEngineSound(Model.Type);
        Audio.volume = 0.4f;
        Audio.pitch = 0.4f;
        Audio.rolloffMode = AudioRolloffMode.Linear;
        Audio.Play();


        AddGunAudioSources();
    }

    private void InitializeTimers()
    {
        // Firing intervals of 0.05 s for bullets, 0.15 s for rockets and 2 s for auto-aiming
        // rockets. Parking and speed sampling run every 0.1 s.
        machineGunTimer = new ActionTimer(0.05f);
        rocketTimer = new ActionTimer(0.15f);
        autoAimingRocketTimer = new ActionTimer(2.0f);
        parkingTimer = new ActionTimer<Helicopter>(ParkingManager.Update, 0.1f);
        UpdateSpeedTimer = new ActionTimer(0.1f);
    }

    private void LimitMapBounds()
    {
        // Each axis is clamped on its own. For example, x = -5 with a minimum of 0 becomes 0, and
        // y and z are unchanged.
        Vector3 position = Transform.position;
        position.x = Mathf.Max(position.x, mapLimitMin.x);
        position.x = Mathf.Min(position.x, mapLimitMax.x);

        position.y = Mathf.Max(position.y, mapLimitMin.y);
        position.y = Mathf.Min(position.y, mapLimitMax.y);

        position.z = Mathf.Max(position.z, mapLimitMin.z);
        position.z = Mathf.Min(position.z, mapLimitMax.z);

        Transform.position = position;
    }

    private void LimitMaxHeight(ref float dx, ref float dy, ref float dz, ref float ry)
    {
        // The ceiling is at y = 1500, and inputs fade over the last 450 units below it. At y =
        // 1275 the height left is 225, so inputs are halved and the GUI receives 0.5. Only
        // climbing input is scaled, so the helicopter can still descend at full rate.
        var height = 1500.0f - Transform.position.y;

        if (height < 450.0f)
        {
            GuiManager.Instance.SetMaxHeightDistance(1.0f - (height / 450.00003f));
            if (dy > 0)
                dy = dy * height / 450.00003f;

            dx = dx * height / 450.00003f;
            dz = dz * height / 450.00003f;
            ry = ry * height / 450.00003f;
        }
        else
        {
            // Hides the ceiling warning when the helicopter is more than 450 units below the
            // ceiling.
            GuiManager.Instance.ShowMaxHeight(false);
        }
    }

    private void OnHelicopterDied(EventArgs e)
    {
        EventHandler handler = HelicopterDied;

        if (handler != null)
            handler(this, e);
    }

    private void ProcessRespawn()
    {
        // ProcessRespawn runs Respawn once the timer drops below zero.
        if (IsNeedToRespawn)
        {
            respawnTimer -= Time.deltaTime;
            if (respawnTimer < 0)
                Respawn();
        }
    }

    private void StopAllSounds()
    {
        if (machineGunAudioSource != null)
            machineGunAudioSource.Stop();
        if (rocketGunAudioSource != null)
            rocketGunAudioSource.Stop();
        Audio.Stop();
        // The low-health loop is owned by AudioManager, so it is stopped there rather than on this
        // object's sources.
        AudioManager.StopPlayLoop(AudioEvent.LowHealth);
    }

    private void StoreHelicopterFlightSeconds(float interval)
    {
        // Whole 10-second batches go to the profile, and anything above 10 is discarded when the
        // counter resets. In 0.1 s steps, the profile gains 10 after about 100 calls.
        flightSeconds += interval;

        if (flightSeconds >= RespawnInterval)
        {
            Profile.Pilot.Helicopter.FlightSeconds += (int)RespawnInterval;
            flightSeconds = 0;
        }
    }

    private void StoreLastPosition()
    {
        // Last positions are recorded only while a ratings table exists.
        if (GameContent.Instance.PlayersRating != null)
            GameContent.Instance.PlayersRating.SetLastPosition(UserId, Transform.position);
    }

    private void UpdateArcadeControl()
    {
        // Local, visible and initialized only. Player input and physics offsets are summed per
        // axis before the force is computed.
        if (IsLocal && Model.Visible && HelicopterInfo != null)
        {
            // getting helicopter axis state
            float horizontal = ControlAxis.Horizontal + PhysicsControlAxis.Horizontal;
            float vertical = ControlAxis.Vertical + PhysicsControlAxis.Vertical;
            float forward = ControlAxis.Forward + PhysicsControlAxis.Forward;
            float rotationY = ControlAxis.Rotation + PhysicsControlAxis.Rotation;

            // setting force for translating and rotation helicopter
            Vector3 calculateForce = CalculateForce(horizontal, vertical, forward, rotationY);
            Transform.Translate(calculateForce);
            Transform.Rotate(Vector3.up, rotation);

            // rotating 3d models of body and lopasti

            // calculate rotation for turns
            if (Version.IsMobileOs)
                bodyRotationCurrent.z += ((ForwardAngle * (force.z / HelicopterInfo.MaxSpeed))
                                          - bodyRotationCurrent.z) * 2f
                                         * Time.deltaTime;
            else
                bodyRotationCurrent.z += ((ForwardAngle / 2 * (force.z / HelicopterInfo.MaxSpeed))
                                          - bodyRotationCurrent.z) * 2f
                                         * Time.deltaTime;

            // calculate rotation for steering side
            bodyRotationCurrent.x += ((StrafeAngle * horizontal) - bodyRotationCurrent.x) * 2f * Time.deltaTime;
            // Each smoothed angle closes a fixed share of its gap to the target each second. Pitch
            // and roll close it at 2 per second and yaw lean at 4. For example, with a target of
            // 35, a current value of 0 and deltaTime 0.02, pitch moves by 1.4.
            bodyRotationCurrent.y += (rotationY - bodyRotationCurrent.y) * 4f * Time.deltaTime;
            Model.RotateBody(bodyRotationCurrent, IsNeedToRespawn);

            if (IsMine)
            {
                // calculate rotation for camera turn
                if (Version.IsMobileOs)
                    cameraRotationCurrent.z += ((ForwardCameraAngle * (force.z / HelicopterInfo.MaxSpeed))
                                                - cameraRotationCurrent.z) * (3f / 4f)
                                               * Time.deltaTime;
                else
                {
                    // On desktop, camera pitch adds 60 times the camera axis each frame and is
                    // clamped to ±20. The camera offset rises 0.05 per degree of forward body
                    // pitch and drops 0.15 per camera degree. Body pitch 10 with camera pitch 20
                    // gives a net offset of 0.5 - 3 = -2.5.
                    cameraRotationCurrent.z += ForwardCameraAngle * ControlAxis.VerticalCamera;
                    cameraRotationCurrent.z = Mathf.Clamp(cameraRotationCurrent.z, -20, 20);
                    if (bodyRotationCurrent.z > 0)
                        Model.CameraTransformOffset = Vector3.up * bodyRotationCurrent.z * 0.05f;
                    else
                        Model.CameraTransformOffset = Vector3.zero;

                    Model.CameraTransformOffset += Vector3.down * cameraRotationCurrent.z * 0.15f;
                }

                // The camera follows roll and yaw more slowly than the body, at 0.75 and 1.5 per
                // second.
                cameraRotationCurrent.x += ((StrafeAngle * horizontal) - cameraRotationCurrent.x) * (3f / 4f)
                                           * Time.deltaTime;
                cameraRotationCurrent.y += (rotationY - cameraRotationCurrent.y) * (3f / 2f) * Time.deltaTime;

                // calculate rotation for cockpit glass turn
                if (Version.IsMobileOs)
                {
                    // On mobile, the cockpit yaw blend grows with the gap between the cockpit and
                    // the camera, so large swings catch up faster. Mathf.Lerp caps the blend at 1.
                    cockpitRotationCurrent.x = Mathf.Lerp(
                        cockpitRotationCurrent.x, cameraRotationCurrent.x, 5f * Time.deltaTime);
                    cockpitRotationCurrent.y = Mathf.Lerp(
                        cockpitRotationCurrent.y, 
                        cameraRotationCurrent.y, 
                        0.2f + Mathf.Abs(cameraRotationCurrent.y - cockpitRotationCurrent.y) * (3f / 2f)
                        * Time.deltaTime);
                    cockpitRotationCurrent.z = Mathf.Lerp(
                        cockpitRotationCurrent.z, cameraRotationCurrent.z, 3f * Time.deltaTime);
                    Model.RotateCamera(cameraRotationCurrent, cockpitRotationCurrent);
                }
                else
                {
                    // On desktop, the cockpit glass follows the camera at fixed rates, and its
                    // pitch follows faster than its roll or yaw.
                    cockpitRotationCurrent.x = Mathf.Lerp(
                        cockpitRotationCurrent.x, cameraRotationCurrent.x, 3f * Time.deltaTime);
                    cockpitRotationCurrent.y = Mathf.Lerp(
                        cockpitRotationCurrent.y, cameraRotationCurrent.y, 3f * Time.deltaTime);
                    cockpitRotationCurrent.z = Mathf.Lerp(
                        cockpitRotationCurrent.z, cameraRotationCurrent.z, 20f * Time.deltaTime);
                    Model.RotateCamera(cameraRotationCurrent, cockpitRotationCurrent);
                }
            }

            // limit map bounds
            LimitMapBounds();
            // Published after clamping, so the static position always lies within the map bounds.
            if (IsMine)
                MinePosition = Transform.position;

            // clamp physics control axis
            PhysicsControlAxis.Calm(Time.deltaTime);
        }
    }

    private void UpdateAudioPitch()
    {
        if (IsMine && Audio != null)
        {
            // Lerp clamps soundFactor at 1, so the pitch range is reached at a third of MaxSpeed.
            // Height below 150, including positions above y = 1500, is raised to 150, so
            // heightFactor is at most 0.3. At y = 0, heightFactor is 0.03 and pitch runs from 0.97
            // to 1.18. At the floor it runs from 0.7 to 0.1.
            float soundFactor = (3.0f * Speed) / HelicopterInfo.MaxSpeed;
            float height = 1500.0f - Transform.position.y;
            if (RespawnInterval * height < 1500.0f)
                height = 150.0f;
            float heightFactor = 45.0f / height;
            Audio.pitch = Mathf.Lerp(1f - heightFactor, 1.3f - 4f * heightFactor, soundFactor);
            Audio.panLevel = 1f;
            Audio.spread = 0f;

            // In cockpit view the engine sound is fully 3D. In any other view it is
            // non-positional, with a 360-degree spread.
            if (GuiManager.Instance != null && GuiManager.Instance.CameraView != CameraState.InCockpit)
            {
                Audio.panLevel = 0f;
                Audio.spread = 360f;
            }
        }
    }

    private void UpdateAxises()
    {
        // Only local helicopters read the GUI. A player helicopter, or an AI one in its death
        // spiral, reads it; other AI helicopters keep axes set elsewhere. Pausing zeroes every
        // axis and fire flag.
        if (IsLocal)
        {
            if (!IsAi || (IsNeedToRespawn && Model.Visible))
            {
                if (!IsPaused)
                {
                    ControlAxis.Forward = GuiManager.Instance.GetAxisZ(true);
                    ControlAxis.Horizontal = GuiManager.Instance.GetAxisX();
                    ControlAxis.Vertical = GuiManager.Instance.GetAxisY(true);
                    ControlAxis.VerticalCamera = GuiManager.Instance.GetAxisVerticalCamera();
                    ControlAxis.Rotation = GuiManager.Instance.GetAxisRotation();
                    ControlAxis.IsFireBullet = GuiManager.Instance.IsFireBulletPressed;
                    ControlAxis.IsFireRocket = GuiManager.Instance.IsFireRocketPressed;
                    ControlAxis.IsFireAutoAimingRocket = GuiManager.Instance.IsFireAutoAimingRocketPressed;
                    ControlAxis.IsFireIRCM = GuiManager.Instance.IsFireIRCMPressed;
                }
                else
                {
                    ControlAxis.Forward = ControlAxis.Rotation = ControlAxis.Vertical = ControlAxis.Horizontal = 0;
                    ControlAxis.IsFireIRCM =
                        ControlAxis.IsFireAutoAimingRocket = ControlAxis.IsFireRocket = ControlAxis.IsFireBullet = false;
                }

                // Set every frame while dying. The fixed descent, spin and drift added to the
                // player's input give the downward spiral.
                if (IsNeedToRespawn)
                {
                    PhysicsControlAxis.CalmSpeed = 1.0f;
                    PhysicsControlAxis.Vertical = -8.0f;
                    PhysicsControlAxis.Rotation = 4.0f;
                    PhysicsControlAxis.Horizontal = -2.0f;
                }
            }
        }
    }

    private void UpdateEnergy()
    {
        // Energy recovers 1 unit per second, times the boost multiplier, and the GUI shows energy
        // as a share of MaxEnergy.
        const float energyRecoveryPerSecond = 1.0f;

        if (IsMine)
        {
            // recovering energy
            HelicopterInfo.Energy += Time.deltaTime *
                                     energyRecoveryPerSecond *
                                     HelicopterBoosts.GetEnergyMultiplier();

            float energyRemains = HelicopterInfo.Energy / HelicopterInfo.MaxEnergy;

            // updating interface
            GuiManager.Instance.UpdateEnergyIndicator(energyRemains);
        }
    }

    private void UpdateGunAudioSources()
    {
        // Each loop plays while its fire flag is set and ammo remains. Checking isPlaying avoids
        // restarting the clip every frame.
        if (IsFireBullet && HelicopterInfo.Bullets > 0)
        {
            if (!machineGunAudioSource.isPlaying)
                machineGunAudioSource.Play();
        }
        else
        {
            if (machineGunAudioSource.isPlaying)
                machineGunAudioSource.Stop();
        }

        if (IsFireRocket && HelicopterInfo.Rockets > 0)
        {
            if (!rocketGunAudioSource.isPlaying)
                rocketGunAudioSource.Play();
        }
        else
        {
            if (rocketGunAudioSource.isPlaying)
                rocketGunAudioSource.Stop();
        }
    }

    private void UpdateSpeed()
    {
        // Runs every 0.1 s. The crosshair speed bar fills at MaxSpeed / 1.85, and the height bar
        // is measured against the lower of the map's top and 1500.
        if (UpdateSpeedTimer.Tick(Time.deltaTime))
        {
            if (PreviousPosition == Vector3.zero)
                PreviousPosition = Transform.position;
            // Distance over the 0.1 s interval gives speed, so 12 units moved means 120. A sample
            // within 75 of the current value is blended in at 20%: 100 and 120 give 104. A larger
            // jump replaces the value, so 100 and 200 give 200.
            float speed = Vector3.Distance(PreviousPosition, Transform.position) / UpdateSpeedTimer.Interval;

            // filtering velocity
            if (Mathf.Abs(Speed - speed) < 75.0f)
                Speed = Speed * 0.8f + 0.2f * speed;
            else
                Speed = speed;

            // update indicator
            if (IsMine)
                GuiManager.Instance.UpdateCrossHairIndicators(
                    Mathf.Clamp01(Speed * 1.85f / HelicopterInfo.MaxSpeed), 
                    Mathf.Clamp01(Model.Body.position.y /
                                  Mathf.Min(GameContent.Instance.MapLimitMax.y, 
                                            1500.0f)), 
                    Model.Body.position.y, 
                    Speed);

            // restore hp
            if (IsMine)
            {
                // Regeneration runs only while hit points remain, so a destroyed helicopter does
                // not heal before Respawn resets it.
                if (HelicopterInfo.HitPoints > 0.0f)
                    HelicopterInfo.HitPoints +=
                        HelicopterBoosts.GetRegenarationSpeed() * UpdateSpeedTimer.Interval;

                StoreHelicopterFlightSeconds(UpdateSpeedTimer.Interval);
            } 

            UpdateAudioPitch();
            // The next sample measures from here. Respawn also overwrites this value so the
            // teleport does not count as speed.
            PreviousPosition = Transform.position;
            UpdateSpeedTimer.ResetTimer();
        }
    }

    #endregion
}
