/*
 * Twelve message kinds valued 0 to 11; Empty is last at 11, not the default 0.
 */
namespace Irrelevant.Assets.Scripts.GUI
{
    public enum LearningMessageType
    {
        Moving,
        Altitude,
        Bullets,
        Missiles,
        FireButton,
        FreeFlight,
        BulletEnemy,
        MissileEnemy,
        AutoAimEnemy,
        Health,
        Calibrate,
        Empty
    }
}
