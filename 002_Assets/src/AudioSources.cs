/*
 * Holds the single scene instance through which AudioManager reaches every sound clip. Awake
 * stores the component in a static field, Instance returns it, and AudioManager then indexes
 * Sources with AudioSrc strings. Until some instance has run Awake, Instance is null, and any
 * AudioManager lookup throws a NullReferenceException when it touches Sources.
 */
using Assets.Scripts.AudioManager;
using UnityEngine;

public class AudioSources : UnityBehaviour
{
    /// <summary>
    /// Set by Awake. If several instances exist, whichever ran Awake last is the one returned.
    /// </summary>
    private static AudioSources instance;

    /// <summary>
    /// Built from the AudioSrc keys, with each of its 35 fields appearing exactly once.
    /// AudioManager asks this collection for clips only through those same strings, so the two
    /// lists of keys match one for one.
    /// </summary>
    public LazyObjects<AudioClip> Sources = new LazyObjects<AudioClip>(new[]
                                                                           {
                                                                               AudioSrc.CollisionHelicopter1,
                                                                               AudioSrc.CollisionHelicopter10,
                                                                               AudioSrc.CollisionHelicopter2,
                                                                               AudioSrc.CollisionHelicopter3,
                                                                               AudioSrc.CollisionHelicopter4,
                                                                               AudioSrc.CollisionHelicopter5,
                                                                               AudioSrc.CollisionHelicopter6,
                                                                               AudioSrc.CollisionHelicopter7,
                                                                               AudioSrc.CollisionHelicopter8,
                                                                               AudioSrc.CollisionHelicopter9,
                                                                               AudioSrc.ExplosionHelicopter,
                                                                               AudioSrc.ExplosionHelicopterWater,
                                                                               AudioSrc.ExplosionObject,
                                                                               AudioSrc.FireMachineGun,
                                                                               AudioSrc.FireRocketWithTargeting,
                                                                               AudioSrc.FireRocketWithoutTargeting,
                                                                               AudioSrc.HitObjectWithBullet,
																			   AudioSrc.HitObjectWithRocket,
                                                                               AudioSrc.HitVehicleWithBulletDamage01,
                                                                               AudioSrc.HitVehicleWithBulletDamage02,
                                                                               AudioSrc.HitVehicleWithBulletDamage03,
                                                                               AudioSrc.HitVehicleWithBulletDamage04,
                                                                               AudioSrc.HitVehicleWithBulletDamage05,
                                                                               AudioSrc.HitVehicleWithRocket1,
                                                                               AudioSrc.LowHealth,
                                                                               AudioSrc.PickUpHealth,
                                                                               AudioSrc.PickUpWeapon,
                                                                               AudioSrc.UnderAttack,
                                                                               AudioSrc.AimIsBeenTargeting,
                                                                               AudioSrc.AimIsTargeted,
                                                                               AudioSrc.MenuClick,
                                                                               AudioSrc.RingPicked,
                                                                               AudioSrc.MissionComplete,
                                                                               AudioSrc.MissionFailed,
                                                                               AudioSrc.MoneyCounter
                                                                           });

    /// <summary>
    /// Read-only static access. Nothing here creates an instance, so the value is whatever Awake
    /// last stored, or null before that.
    /// </summary>
    public static AudioSources Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Registers this component as the shared instance when Unity wakes the object. Clip lookups
    /// through AudioManager work only after this has run.
    /// </summary>
    protected override void Awake()
    {
        instance = this;
    }
}
