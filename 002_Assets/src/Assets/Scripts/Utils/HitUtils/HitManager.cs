// SKELETON: declared from its callers, to be written for real.
namespace Assets.Scripts.Utils.HitUtils
{
    /// <summary>Static hit detection/dispatch for projectiles (CheckHits(projectile, RaycastHit)).</summary>
    public static class HitManager
    {
        public static void CheckHits(ProjectileBase p0, global::UnityEngine.RaycastHit p1)
        {
            throw new System.NotImplementedException();
        }
    }
}
