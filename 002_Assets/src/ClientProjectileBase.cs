/*
 * Adds the client-side flight of a projectile. Enable and Disable switch the projectile and its
 * body on and off. Each physics step probes ahead for hits, runs hit checks for the projectile's
 * owner or when offline, and ends the projectile on solid hits or when it leaves the world.
 * PrepareDeath sets a flag so the next step restarts the position history instead of sweeping from
 * where the projectile died.
 */
using Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// Client projectile base.
/// </summary>
public abstract class ClientProjectileBase : ProjectileBase
{
    #region Public properties
    public GameObject GameObject { get; private set; }
    #endregion

    #region Protected fields
    protected Transform BodyTransform;
    protected GameObject BodyObject;
    #endregion

    #region Public methods
    /// <summary>
    /// Client method.
    /// </summary>
    public virtual void Enable(Vector3 position, Vector3 forward)
    {
        GameObject.active = true;
        BodyObject.active = true;

        Transform.position = position;
        Transform.localRotation = Quaternion.identity;
        Transform.forward = forward;
    }

    /// <summary>
    /// Client method.
    /// </summary>
    public virtual void Disable()
    {
        GameObject.active = false;
        BodyObject.active = false;
    }
    #endregion

    #region Protected methods
    protected override void Start()
    {
        base.Start();
        GameObject = gameObject;
    }

    /// <summary>
    /// Replaces the base step without calling it, so the base server sweep and the 22.5-second
    /// removal do not run for these projectiles.
    /// </summary>
    protected override void UpdatePhysics()
    {
        // On the first step and after a death, PrevPosition is reset so the first movement vector
        // is zero rather than spanning from a stale position.
        if (isAfterDeath)
        {
            PrevPosition = Transform.position;
            isAfterDeath = false;
        }

        Vector3 direction = Transform.position - PrevPosition;
        PrevPosition = Transform.position;

        // PrevPosition already holds the current position here, so the ray starts there and probes
        // ahead along the last step's direction for that step's length.
        Ray ray = new Ray(PrevPosition, direction);
        RaycastHit hit;

        // The mask restricts the ray to the layers projectiles can hit.
        if (Physics.Raycast(ray, out hit, direction.magnitude, (int)LayerBitMask.ProjectileHitable))
        {
			#region Проверка попадания снаряда по цели.
            // Hit checks run only on the machine of the player who fired, or on every machine when
            // not connected.
            if (PlayerFactory.UserId == PlayerId || !PlayerFactory.IsConnected)
                Assets.Scripts.Utils.HitUtils.HitManager.CheckHits(this, hit);
			#endregion
            
            // Trigger colliders can register hits above but do not stop the projectile or show an
            // explosion.
            if (!hit.collider.isTrigger)
            {
                PrepareDeath();
                ShowExplosion(hit.collider, Id, hit.point);
            }
        }
        else
        {
            // Leaving the world without a hit removes the projectile with no explosion.
            if (GameContent.OutWorld(Transform.position))
            {
                PrepareDeath();
                ProjectileFactory.Instance.RemoveProjectile(Id);
            }
        }
    }

    /// <summary>
    /// Client method.
    /// </summary>
    protected virtual void PrepareDeath()
    {
        // Subclasses extend this step, for example to shrink their visuals, and must call it so
        // the next step resets the position history.
        isAfterDeath = true;
    }
    #endregion
}
