/*
 * Routes a projectile's raycast hit: a Barrel on the struck collider takes priority, then the
 * nearest Helicopter on that transform or a parent, and only when neither exists is a hit sound
 * chosen by projectile type and water, played at hit.point.
 */
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

namespace Assets.Scripts.Utils.HitUtils
{
    /// <summary>
    /// Applies a projectile's hit to what it struck: another helicopter or a barrel takes the damage;
    /// anything else only sounds the hit.
    /// </summary>
    public static class HitManager
    {
        public static void CheckHits(ProjectileBase projectile, RaycastHit hit)
        {
            var barrel = hit.collider.GetComponent<Barrel>();
            if (barrel != null)
            {
                barrel.Hit(projectile.PlayerId, projectile.Damage);
                return;
            }

            for (Transform parent = hit.collider.transform; parent != null; parent = parent.parent)
            {
                var helicopter = parent.GetComponent<Helicopter>();
                if (helicopter != null)
                {
                    // Own shots and inactive helicopters take no damage, yet the return below
                    // still ends the search, so they get no hit sound either.
                    if (helicopter.UserId != projectile.PlayerId && helicopter.IsActive)
                    {
                        helicopter.Hit(projectile.PlayerId, projectile.Damage, projectile.Type);
                    }

                    return;
                }
            }

            // Compares only the collider's own name, ignoring case.
            bool isWater = hit.collider.name.Equals("water", System.StringComparison.OrdinalIgnoreCase);
            global::AudioManager.Play(
                projectile.Type == ProjectileType.Bullet
                    ? (isWater ? AudioEvent.HitWaterWithBullet : AudioEvent.HitObjectWithBullet)
                    : (isWater ? AudioEvent.HitWaterWithRocket : AudioEvent.HitObjectWithRocket),
                hit.point);
        }
    }
}
