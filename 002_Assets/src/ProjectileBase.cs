/*
 * Holds a projectile's type, owner, damage, speed and target as set by Init, and drives the
 * projectile each frame: auto-aiming rockets steer first, then the physics step runs, then the
 * projectile moves Speed units per second along its facing. Off the client, the physics step
 * sweeps the distance covered since the last sweep for hits and counts down a 15-second life.
 * Steering toward a target helicopter switches to an IRCM object once that helicopter has launched
 * one.
 */
using System;
using UnityEngine;

using Assets.Scripts.Utils.HitUtils;
using Irrelevant.Assets.Scripts.World.Projectile;

/// <summary>
/// Projectile base.
/// </summary>
public abstract class ProjectileBase : UnityBehaviour
{
    #region Private fields
    /// <summary>
    /// Server-side countdown used by UpdateServer. At zero the projectile explodes where it is.
    /// </summary>
    private float lifeTime;
    /// <summary>
    /// Time of Start, measured for the 22.5-second removal in UpdatePhysics.
    /// </summary>
    private float startTime;
    /// <summary>
    /// Once set, steering follows this object instead of the target helicopter.
    /// </summary>
    private IRCM AutoAimingRocketIRCMTarget;
    #endregion

    #region Protected fields
    /// <summary>
    /// Set true in Start so the client step resets its position history before the first sweep.
    /// </summary>
    protected bool isAfterDeath;
    #endregion

    #region Public properties
    [HideInInspector]
    public int Damage { get; private set; }
    [HideInInspector]
    public int Id { get; private set; }
    [HideInInspector]
    public bool IsRocket { get { return this.Type != ProjectileType.Bullet; } }
    [HideInInspector]
    public int PlayerId { get; private set; }
    [HideInInspector]
    public float Speed { get; private set; }
    public int TargetUserId { get; set; }
    [HideInInspector]
    public ProjectileType Type { get; private set; }
    #endregion

    #region Protected properties
    protected Transform CameraTransform { get; private set; }
    protected Vector3 PrevPosition { get; set; }
    #endregion

    #region Public methods
    public void Init(ProjectileType type, int id, int playerId, int damage, float speed, int fireTargetUserId)
    {
        this.Type = type;
        this.Id = id;
        PlayerId = playerId;
        Damage = damage;
        Speed = speed;
        TargetUserId = fireTargetUserId;

        // Runs one steering step right away for every type with a target, not only auto-aiming
        // rockets.
        CorrectFireTarget();

        PlaySound(this.Transform.position, playerId == PlayerFactory.UserId);
    }
    #endregion

    #region Protected methods
    /// <summary>
    /// Client метод.
    /// </summary>
    protected void ShowExplosion(Collider colisionCollider, int projectileId, Vector3 point)
    {
        // Types outside these three show nothing.
        switch (Type)
        {
            case ProjectileType.RocketWithAutoAiming:
                ProjectileFactory.Instance.ShowAutoAimingRockerExplosion(colisionCollider, projectileId, point);
                break;
            case ProjectileType.Rocket:
                ProjectileFactory.Instance.ShowRocketExplosion(colisionCollider, projectileId, point);
                break;
            case ProjectileType.Bullet:
                ProjectileFactory.Instance.ShowBulletExplosion(colisionCollider, projectileId, point);
                break;
        }
    }

    protected override void Start()
    {
        startTime = Time.time;
        lifeTime = 15.0f;

        CameraTransform = Camera.main.transform;

        isAfterDeath = true;
        PrevPosition = Transform.position;
    }

    protected override void Update()
    {
        // Only auto-aiming rockets re-steer every frame.
        if (Type == ProjectileType.RocketWithAutoAiming)
        {
            CorrectFireTarget();
        }

        UpdatePhysics();
        UpdateClient();
    }

    /// <summary>
    /// Common Update method.
    /// </summary>
    protected virtual void UpdatePhysics()
    {
        // Network.isClient is true only on a connected client, so the sweep runs on the server and
        // when not connected. The 22.5-second removal below applies in every case, hit or not.
        if (!Network.isClient)
            UpdateServer();

        // FEATURE: если не попала пуля, через некоторое время удалить эту хрень нахер.
        if ((Time.time - startTime) > 22.5f)
            ProjectileFactory.Instance.RemoveProjectile(Id);
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Корректирует траекторию полета ракеты в соответствии с назначенной ей целью.
    /// </summary>
    private void CorrectFireTarget()
    {
        if (AutoAimingRocketIRCMTarget != null)
        {
            Vector3 newTargetPosition = AutoAimingRocketIRCMTarget.Position;

            Vector3 directionToTarget = (newTargetPosition - Transform.position).normalized;
            Vector3 currentDirection = (Transform.forward * Speed).normalized;

            // Turns the heading by a unit vector toward the target scaled by 1.5 per second, then
            // renormalizes; at 60 frames per second, each frame adds 0.025, which caps the turn
            // rate.
            currentDirection += ((directionToTarget - currentDirection).normalized * Time.deltaTime * 1.5f);

            Transform.forward = currentDirection.normalized;
        }
        else
        {
            // A TargetUserId of zero or below means no steering.
            if (TargetUserId > 0)
            {
                Helicopter helicopter = PlayerFactory.GetHelicopter(TargetUserId);

                if (helicopter != null)
                {

                    // When the target has launched IRCM, the rocket takes the best match near its
                    // position and is passed to RemoveFromMeProjectile. From the next step on it
                    // steers toward that object.
                    if (IRCMManager.IsHelicopterLaunchedIRCM(TargetUserId))
                    {
                        AutoAimingRocketIRCMTarget = IRCMManager.GetBestMatchIRCM(Transform.position, TargetUserId);

						ProjectileFactory.Instance.RemoveFromMeProjectile(Id);
                    }
                    else
                    {
                        Vector3 newTargetPosition = helicopter.Model.Body.position;

                        Vector3 directionToTarget = (newTargetPosition - Transform.position).normalized;
                        Vector3 currentDirection = (Transform.forward * Speed).normalized;

                        currentDirection += ((directionToTarget - currentDirection).normalized * Time.deltaTime * 1.5f);

                        Transform.forward = currentDirection.normalized;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Воспроизводит соответствующий звук при полете ракеты в зависимости от её позиции.
    /// Не воспроизводит звук, если ракеты никому не назначена.
    /// </summary>
    private void PlaySound(Vector3 position, bool isLocal)
    {
        // Sound plays only for rockets with a target. The shooter hears a non-positional version,
        // and everyone else hears it at the launch position.
        if (IsRocket && TargetUserId > 0)
        {
            if (isLocal)
                AudioManager.Play(AudioEvent.FireRocketWithTargeting, 1, 1.0f);
            else
                AudioManager.Play(AudioEvent.FireRocketWithTargeting, position);
        }
    }

    /// <summary>
    /// Client method.
    /// </summary>
    private void UpdateClient()
    {
        // Translate works in local space by default, so Vector3.forward moves the projectile along
        // its own facing.
        Transform.Translate(Speed * Vector3.forward * Time.deltaTime);
    }
    
    /// <summary>
    /// Server method.
    /// </summary>
    private void UpdateServer()
    {
        // Because UpdateClient moves the projectile after this step, the sweep covers the move
        // made since the last sweep. Unlike the client step, the raycast below uses no layer mask.
        lifeTime -= Time.deltaTime;

        Vector3 direction = Transform.position - PrevPosition;
        Ray ray = new Ray(PrevPosition, direction);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, direction.magnitude))
        {
            // Every hit, trigger or not, is passed to HitManager. Only solid colliders show an
            // explosion.
            if (!hit.collider.isTrigger)
                ShowExplosion(hit.collider, Id, hit.point);

            HitManager.CheckHits(this, hit);
        }
        else
        {
            if (GameContent.OutWorld(Transform.position) || lifeTime <= 0.0f)
            {
                // Expired projectiles explode at their current position, while those outside the
                // world are removed without one.
                if (lifeTime <= 0.0f)
                    ShowExplosion(hit.collider, Id, Transform.position);
                else
                    ProjectileFactory.Instance.RemoveProjectile(Id);
            }
        }

        // Stored after the check so the next sweep starts where this one ended.
        PrevPosition = Transform.position;
    }
    #endregion
}
