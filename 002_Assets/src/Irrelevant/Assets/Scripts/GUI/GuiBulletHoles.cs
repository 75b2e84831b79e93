using Irrelevant.Assets.Scripts.GUI.Elements;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// Cracks on the screen where the own helicopter is hit: a bullet leaves one of five, any
    /// missile one of three, at a random place; each fades out over its lifetime. Init builds a
    /// pool of hole images that are reused, the oldest first.
    /// </summary>
    public class GuiBulletHoles
    {
        private const int PoolSize = 8;

        private static readonly string[] BulletHoles = { Texture.BulletHole1, Texture.BulletHole2, Texture.BulletHole3, Texture.BulletHole4, Texture.BulletHole5 };

        private static readonly string[] RocketHoles = { Texture.RocketHole1, Texture.RocketHole2, Texture.RocketHole3 };

        private readonly GuiImage[] holes = new GuiImage[PoolSize];

        private readonly float[] timeLeft = new float[PoolSize];

        private readonly float[] lifeTime = new float[PoolSize];

        private readonly float scale;

        private int next;

        public GuiBulletHoles(float scale)
        {
            this.scale = scale;
        }

        public void Init()
        {
            for (int i = 0; i < PoolSize; i++)
            {
                GuiManager.Instance.InitGuiElement(out holes[i], new GuiElementInitParameters { TexturePath = BulletHoles[0] });
                holes[i].Visible = false;
            }
        }

        /// <summary>
        /// Adds a hole that lasts the given seconds.
        /// </summary>
        public void AddHole(ProjectileType projectileType, int seconds)
        {
            string[] textures = projectileType == ProjectileType.Bullet ? BulletHoles : RocketHoles;
            GuiImage hole = holes[next];
            hole.SetTexture((Texture2D)UnityEngine.Resources.Load(textures[Random.Range(0, textures.Length)], typeof(Texture2D)));
            hole.SetAbsolutePosition(new Vector2(Random.Range(0.15f, 0.85f) * Screen.width, Random.Range(0.15f, 0.85f) * Screen.height), scale);
            hole.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
            hole.Visible = true;
            timeLeft[next] = lifeTime[next] = seconds;
            next = (next + 1) % PoolSize;
        }

        public void ClearHoles()
        {
            for (int i = 0; i < PoolSize; i++)
            {
                timeLeft[i] = 0;
                holes[i].Visible = false;
            }
        }

        public void Update(float deltaTime)
        {
            for (int i = 0; i < PoolSize; i++)
            {
                if (timeLeft[i] > 0)
                {
                    timeLeft[i] -= deltaTime;
                    holes[i].Visible = timeLeft[i] > 0;
                    holes[i].SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f * timeLeft[i] / lifeTime[i]));
                }
            }
        }
    }
}
