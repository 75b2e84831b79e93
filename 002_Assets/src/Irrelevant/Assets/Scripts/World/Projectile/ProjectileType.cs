namespace Irrelevant.Assets.Scripts.World.Projectile
{
    /// <summary>
    /// Values run 0 to 4 in declaration order.
    /// </summary>
    public enum ProjectileType
    {
        //Regular Bullet
        Bullet,

        //Missel
        Rocket,
        RocketWithAutoAiming,
        ExplosionWave,
        SiteShell
    }
}
