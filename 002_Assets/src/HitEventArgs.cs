using System;
using Irrelevant.Assets.Scripts.World.Projectile;

/// <summary>
/// Tells the listeners of a helicopter hit what struck it.
/// </summary>
public class HitEventArgs : EventArgs
{
    public HitEventArgs(ProjectileType projectileType)
    {
        ProjectileType = projectileType;
    }

    public ProjectileType ProjectileType { get; private set; }
}
