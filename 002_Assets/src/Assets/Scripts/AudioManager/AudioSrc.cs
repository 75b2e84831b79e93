/*
 * Holds the resource key for every sound the game plays, each a path under "AudioSources/".
 * AudioSources passes all of these keys to its Sources collection, and AudioManager looks clips up
 * in that collection by the same strings. Changing a key here therefore changes which clip both
 * sides resolve.
 */
namespace Assets.Scripts.AudioManager
{
    internal class AudioSrc
    {
        /// <summary>
        /// Clips for the two targeting loops. UpdateTargetingSound and UpdateTargetedSound each
        /// attach one of these to the listener object once and then reuse it.
        /// </summary>
        public static string AimIsBeenTargeting = "AudioSources/MissileTargetLock";
        public static string AimIsTargeted = "AudioSources/MissilLocked";

        /// <summary>
        /// Ten alternatives for one event. GetAudioClipForCollisionHelicopter draws an integer from
        /// 1 to 10 and picks the matching field, so each is heard about a tenth of the time.
        /// </summary>
        public static string CollisionHelicopter1 = "AudioSources/HelicopterHit4";
        public static string CollisionHelicopter10 = "AudioSources/Hit8";
        public static string CollisionHelicopter2 = "AudioSources/HelicopterHit7";
        public static string CollisionHelicopter3 = "AudioSources/Hit1";
        public static string CollisionHelicopter4 = "AudioSources/Hit2";
        public static string CollisionHelicopter5 = "AudioSources/Hit3";
        public static string CollisionHelicopter6 = "AudioSources/Hit4";
        public static string CollisionHelicopter7 = "AudioSources/Hit5";
        public static string CollisionHelicopter8 = "AudioSources/Hit6";
        public static string CollisionHelicopter9 = "AudioSources/Hit7";

        public static string ExplosionHelicopter = "AudioSources/Blow1";
        public static string ExplosionHelicopterWater = "AudioSources/ExplodeWater2";
        public static string ExplosionObject = "AudioSources/Blow2";

        public static string FireMachineGun = "AudioSources/MachineGunNew";
        public static string FireRocketWithTargeting = "AudioSources/Rocket_Fire2";
        /// <summary>
        /// Also returned by the public GetAudioClipForFireRocketGun, not only for the
        /// FireRocketWithoutTargeting event.
        /// </summary>
        public static string FireRocketWithoutTargeting = "AudioSources/Rocket_Fire4";

        /// <summary>
        /// These two keys also serve the HitWaterWithBullet and HitWaterWithRocket events.
        /// </summary>
        public static string HitObjectWithBullet = "AudioSources/BulletHit5";
        public static string HitObjectWithRocket = "AudioSources/RocketBlow";

        /// <summary>
        /// Played in rotation by GetAudioClipForHitVehicleWithBullet, one step per call.
        /// </summary>
        public static string HitVehicleWithBulletDamage01 = "AudioSources/Bullet1";
        public static string HitVehicleWithBulletDamage02 = "AudioSources/Bullet2";
        public static string HitVehicleWithBulletDamage03 = "AudioSources/Bullet3";
        public static string HitVehicleWithBulletDamage04 = "AudioSources/Bullet4";
        public static string HitVehicleWithBulletDamage05 = "AudioSources/Bullet5";
        public static string HitVehicleWithRocket1 = "AudioSources/RocketHit1";

        public static string LowHealth = "AudioSources/MissileAlert";

        public static string MenuClick = "AudioSources/Click1";
        public static string MissionComplete = "AudioSources/Mission_complete";
        public static string MissionFailed = "AudioSources/Mission_failed";
        public static string MoneyCounter = "AudioSources/CounterXP";

        public static string PickUpHealth = "AudioSources/airwrench";
        public static string PickUpWeapon = "AudioSources/WeaponTake";

        public static string RingPicked = "AudioSources/Kolechko";

        public static string UnderAttack = "AudioSources/Alert1";
    }
}
