// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>In-game "bullet holes" screen effect when hit.</summary>
    public class GuiBulletHoles
    {
        public GuiBulletHoles(object p0)
        {
            throw new System.NotImplementedException();
        }

        public void AddHole(global::Irrelevant.Assets.Scripts.World.Projectile.ProjectileType p0, int p1)
        {
            throw new System.NotImplementedException();
        }

        public void ClearHoles()
        {
            throw new System.NotImplementedException();
        }

        public void Init()
        {
            throw new System.NotImplementedException();
        }

        public void Update(float p0)
        {
            throw new System.NotImplementedException();
        }
    }
}
