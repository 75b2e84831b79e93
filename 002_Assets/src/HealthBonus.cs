using System;
using UnityEngine;

/// <summary>
/// A repair kit on the map: the local helicopter that flies within reach of it is repaired in
/// full, and the kit is gone.
/// </summary>
public class HealthBonus : UnityBehaviour
{
    private const float PickUpDistance = 20f;

    public event EventHandler PickedUp;

    protected override void Update()
    {
        Helicopter helicopter = PlayerFactory.GetMineHelicopter();
        if (helicopter != null && helicopter.IsActive &&
            Vector3.Distance(helicopter.Transform.position, Transform.position) < PickUpDistance)
        {
            helicopter.HelicopterInfo.HitPoints = helicopter.HelicopterInfo.MaxHitPoints.Value;
            AudioManager.Play(AudioEvent.PickUpHealth);
            if (PickedUp != null)
            {
                PickedUp(this, new EventArgs());
            }

            Destroy(gameObject);
        }
    }
}
