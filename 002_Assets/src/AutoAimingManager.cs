using UnityEngine;

/// <summary>
/// Locks the guided missile of the player's helicopter: the opponent nearest the nose within the
/// lock cone and range, in sight, is held for LockTime seconds before the lock is taken. The HUD
/// shows the lock's progress (0 to 1) and the tones tell locking from locked.
/// </summary>
public static class AutoAimingManager
{
    private const float LockAngle = 30f;
    private const float LockDistance = 1500f;
    private const float LockTime = 1f;

    private static float lockTimer;
    private static Helicopter target;

    /// <summary>
    /// The opponent locked on, or null while none is.
    /// </summary>
    public static Helicopter LockedTarget
    {
        get { return target != null && lockTimer >= LockTime ? target : null; }
    }

    public static void Update(Helicopter helicopter, float deltaTime)
    {
        Helicopter candidate = helicopter.IsActive && helicopter.HelicopterInfo.AutoAimingRockets > 0
                                   ? FindTarget(helicopter)
                                   : null;
        if (candidate != target)
        {
            target = candidate;
            lockTimer = 0f;
        }
        else if (target != null)
        {
            lockTimer += deltaTime;
        }

        bool isTaken = LockedTarget != null;
        GuiManager.Instance.UpdateAutoAimPosition(target, Mathf.Clamp01(lockTimer / LockTime), isTaken);
        AudioManager.UpdateTargetingSound(target != null && !isTaken);
        AudioManager.UpdateTargetedSound(isTaken);
    }

    private static Helicopter FindTarget(Helicopter helicopter)
    {
        Helicopter best = null;
        float bestAngle = LockAngle;
        Vector3 position = helicopter.Transform.position;
        foreach (Helicopter opponent in PlayerFactory.GetOpponentHelicopters())
        {
            Vector3 direction = opponent.Model.Body.position - position;
            float angle = Vector3.Angle(helicopter.Transform.forward, direction);
            if (opponent.UserId != helicopter.UserId && opponent.IsActive && angle < bestAngle &&
                direction.magnitude < LockDistance && PlayerFactory.IsHelicopterVisible(position, direction))
            {
                best = opponent;
                bestAngle = angle;
            }
        }

        return best;
    }
}
