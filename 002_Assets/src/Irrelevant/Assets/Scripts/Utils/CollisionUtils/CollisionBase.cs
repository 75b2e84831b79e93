/*
 * Turns a helicopter's physical collisions into damage, chosen by the name of the collider it hit.
 * CheckCollisions looks the name up in a table built once from the registered handlers and falls
 * back to the default handler for unknown names. Handlers change hit points only on a local,
 * non-god helicopter. The base handler plays a collision sound only for the player's own
 * helicopter, so overrides that skip the base call stay silent.
 */
using System.Collections.Generic;
using System.Linq;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.Utils.CollisionUtils
{
    public abstract class CollisionBase
    {
        public abstract string ColiderName { get; }

        public virtual void OnCollision(Helicopter helicopter, Collision collision)
        {
            if (helicopter.IsMine)
            {
                AudioManager.Play(AudioEvent.CollisionHelicopter);
            }
        }
    }

    public static class CollisionManager
    {
        public const string DefaultCollisionKey = "DefaultCollision";

        /// <summary>
        /// Keyed by ColiderName; the static constructor replaces this empty dictionary with the
        /// filled one.
        /// </summary>
        private static readonly Dictionary<string, CollisionBase> Collisions = new Dictionary<string, CollisionBase>();

        static CollisionManager()
        {
            var collistionList = new List<CollisionBase>
                {
                    new DefaultCollision(),
                    new WaterCollision(),
                    new ExplosionWaveCollision()
                };
            // ToDictionary throws if two handlers share a ColiderName, so each name can be
            // registered only once.
            Collisions = collistionList.ToDictionary(h => h.ColiderName);
        }

        public static void CheckCollisions(this Helicopter helicopter, Collision collision)
        {
            var key = collision.collider.name;

            CollisionBase value;
            if (Collisions.TryGetValue(key, out value))
            {
                value.OnCollision(helicopter, collision);
            }
            else
            {
                // Relies on DefaultCollision being registered under DefaultCollisionKey; without
                // it this lookup throws KeyNotFoundException.
                Collisions[DefaultCollisionKey].OnCollision(helicopter, collision);
            }
        }
    }
    
    public class DefaultCollision : CollisionBase
    {
        public override string ColiderName
        {
            get { return CollisionManager.DefaultCollisionKey;}
        }

        public override void OnCollision(Helicopter helicopter, Collision collision)
        {
            base.OnCollision(helicopter, collision);

            if (helicopter.IsLocal && !helicopter.IsGod)
            {
                // Damage scales with speed: at speed 50 a player's helicopter loses 30 hit points
                // and an AI one loses 5.
                helicopter.HelicopterInfo.HitPoints -= helicopter.Speed * (helicopter.IsAi ? 0.1f : 0.6f);
            }
        }
    }

    public class ExplosionWaveCollision : CollisionBase
    {
        public override string ColiderName
        {
            get { return "ExplosionWave"; }
        }

        public override void OnCollision(Helicopter helicopter, Collision collision)
        {
            var explosion = collision.gameObject.GetComponent<ExplosionNew>();
            if (explosion != null)
            {
                if (helicopter.IsLocal && !helicopter.IsGod)
                {
                    // An explosion caused by this helicopter itself, or one with no positive owner
                    // id, destroys it outright. Other explosions go through Hit, so the damage is
                    // credited to the owner.
                    if (explosion.PlayerId == helicopter.UserId || explosion.PlayerId <= 0)
                    {
                        helicopter.HelicopterInfo.HitPoints = 0;
                    }
                    else
                    {
                        helicopter.Hit(explosion.PlayerId, explosion.Damage, ProjectileType.ExplosionWave);
                    }
                }                
            }
            else
            {
                // A collider named as an explosion wave but lacking an ExplosionNew component
                // still destroys the helicopter.
                if (helicopter.IsLocal && !helicopter.IsGod)
                {
                    helicopter.HelicopterInfo.HitPoints = 0;
                }
            }
        }
    }

    public class HelicopterCollision : CollisionBase
    {
        public override string ColiderName
        {
            get { return "body"; }
        }

        public override void OnCollision(Helicopter helicopter, Collision collision)
        {
            base.OnCollision(helicopter, collision);
            
            if (helicopter.IsLocal && !helicopter.IsGod)
            {
                helicopter.HelicopterInfo.HitPoints = 0;
            }
        }
    }

    public class WaterCollision : CollisionBase
    {
        public override string ColiderName
        {
            get { return "water"; }
        }

        public override void OnCollision(Helicopter helicopter, Collision collision)
        {
            if (helicopter.IsLocal && !helicopter.IsGod)
            {
                // Costs less than the default hit: at speed 50 a player loses 20 hit points and an
                // AI 5. No collision sound plays, because the base method is not called.
                helicopter.HelicopterInfo.HitPoints -= helicopter.Speed * (helicopter.IsAi ? 0.1f : 0.4f);
            }
        }
    }
}
