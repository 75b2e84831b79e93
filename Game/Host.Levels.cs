/*
 * Registers one scene per map and, when a map loads, builds its objects in a fixed order. It first
 * reuses the persistent main camera, then builds the HUD and the GameContent component, which it
 * wires to prefabs loaded by path. Next come the projectile factory, ten respawn points, a light,
 * the LOD loader, the ground and optional water colliders, and last the per-map scenery. The
 * Resources.Load paths must match prefabs registered elsewhere in Host, such as
 * PlayerHelicopterPrefab and the effect paths in the round registrations, or the loads find
 * nothing.
 */
using UnityEngine;

namespace Game
{
    /// <summary>
    /// The maps: each carries the game's content, the HUD, the projectile factory, the respawn points,
    /// ground and water on layer 4, a sun, and its scenery.
    /// </summary>
    public static partial class Host
    {
        static partial void RegisterLevelScenes()
        {
            // Every Level value numerically from GreatIndustry through IceCanyon, inclusive, gets
            // a scene named by its ToString, so a new map must sit inside that range.
            for (Level level = Level.GreatIndustry; level <= Level.IceCanyon; level++)
            {
                // Copies the loop variable so that each lambda captures its own map; capturing
                // level directly would make every scene build the value left after the loop ends.
                Level map = level;
                EngineHost.RegisterScene(map.ToString(), () => BuildMap(map));
            }
        }

        private static void BuildMap(Level map)
        {
            // The main camera the start made follows the helicopter in every map.
            GameObject cameraObject = Camera.main.gameObject;
            // The camera survives scene loads, so without this check a second map load would add a
            // second CameraThirdPerson.
            if (cameraObject.GetComponent<CameraThirdPerson>() == null)
            {
                cameraObject.AddComponent<CameraThirdPerson>();
            }

            // The HUD comes first, so its buttons are read before the content looks at them.
            var gui = new GameObject("GUI");
            // Loads the stick registered under JoystickPrefabPath; Configure registers it before
            // any scene is built.
            gui.AddComponent<GuiManager>().JoystickPrefab = (GameObject)Resources.Load(JoystickPrefabPath);

            var contentObject = new GameObject("GameContent");
            contentObject.AddComponent<NetworkView>();
            var content = contentObject.AddComponent<GameContent>();
            content.Map = map;
            // The bounds form a 6000 by 6000 square centred on the origin and up to 1500 high, the
            // same footprint as the ground box of a dry map.
            content.MapLimitMin = new Vector3(-3000f, 0f, -3000f);
            content.MapLimitMax = new Vector3(3000f, 1500f, 3000f);
            content.GuiObject = gui;
            content.PlayerHelicopter = Resources.Load(PlayerHelicopterPrefab);
            content.Bullet = Resources.Load("Prefabs/bullet");
            content.Rocket = Resources.Load("Prefabs/rocket");
            // Both auto-aiming rocket fields point at the same loaded prefab.
            content.AutoAimingRocket = content.AutoAimingRocketSimple = (GameObject)Resources.Load("Prefabs/rocket auto aiming");
            content.BulletExplosion = (GameObject)Resources.Load("Prefabs/eff bullet_hit");
            content.Explosion = Resources.Load("Prefabs/eff rocket_hit");
            content.ExplosionWater = (GameObject)Resources.Load("Prefabs/eff rocket_hit water");
            content.RocketExplosion = (GameObject)Resources.Load("Prefabs/eff rocket_explosion");
            content.HelicopterExplosion = (GameObject)Resources.Load("Prefabs/eff heli_explosion");
            content.HelicopterExplosionWater = (GameObject)Resources.Load("Prefabs/eff heli_explosion water");

            var factory = new GameObject("ProjectileFactory");
            factory.AddComponent<NetworkView>();
            factory.AddComponent<ProjectileFactory>();

            var respawnPoints = new GameObject("RespawnPoints");
            for (int i = 0; i < 10; i++)
            {
                // Spaces the points 36 degrees apart on a circle of radius 800 at height 150; for
                // example, i = 0 lands at (0, 150, 800) and i = 5 is rotated 180 degrees to (0,
                // 150, -800).
                Child(respawnPoints, "respawn " + i, Quaternion.Euler(0f, 36f * i, 0f) * new Vector3(0f, 150f, 800f));
            }

            respawnPoints.AddComponent<RespawnManager>();

            new GameObject("Directional light").AddComponent<Light>().type = LightType.Directional;
            new GameObject("LOD").AddComponent<MapLODLoader>();
            // On water maps the square is split at x = 0: the ground spans x from -3000 to 0
            // (centre -1500, width 3000) and the water spans 0 to 3000.
            bool hasWater = map == Level.MexicanGulf || map == Level.Hoover || map == Level.HongKong;
            Box("ground", hasWater ? new Vector3(-1500f, -10f, 0f) : new Vector3(0f, -10f, 0f), new Vector3(hasWater ? 3000f : 6000f, 20f, 6000f));
            if (hasWater)
            {
                GameObject water = Box("water", new Vector3(1500f, -10f, 0f), new Vector3(3000f, 20f, 6000f));
                water.AddComponent<MeshRenderer>();
                water.AddComponent<WaterHightDetailRenderTexture>();
                water.AddComponent<WaterAnimation>();
            }

            // Scenery comes last and receives content so that the night map can store its flares
            // on it.
            BuildScenery(map, content);
        }

        private static void BuildScenery(Level map, GameContent content)
        {
            switch (map)
            {
                case Level.GreatIndustry:
                case Level.LaunchPad:
                    // Four barrels at x = -300, -280, -260 and -240; their fire child burns for 2
                    // seconds.
                    for (int i = 0; i < 4; i++)
                    {
                        var barrel = new GameObject("barrel");
                        barrel.transform.position = new Vector3(-300f + 20f * i, 1f, 300f);
                        barrel.AddComponent<MeshRenderer>();
                        barrel.AddComponent<SphereCollider>().radius = 1.5f;
                        barrel.AddComponent<Rigidbody>();
                        barrel.AddComponent<NetworkView>();
                        Child(barrel, "fire").AddComponent<ParticleSystem>().duration = 2f;
                        barrel.AddComponent<Barrel>();
                    }

                    break;
                case Level.AirField:
                    for (int i = 0; i < 3; i++)
                    {
                        var windTurbine = new GameObject("wind turbine");
                        // Three turbines at z = -600, -300 and 0, each with its rotor 40 units up.
                        windTurbine.transform.position = new Vector3(1000f, 0f, -600f + 300f * i);
                        Child(windTurbine, "wind_rotor", Vector3.up * 40f);
                        windTurbine.AddComponent<WindRotorAnimation>();
                    }

                    var walker = new GameObject("human");
                    walker.AddComponent<Animation>();
                    walker.AddComponent<HumanControl>();
                    break;
                case Level.LaunchPadNight:
                    content.Flares = new GameObject("flares");
                    for (int i = 0; i < 4; i++)
                    {
                        // Four flare lights at x = 0, 200, 400 and 600, kept under content.Flares.
                        Child(content.Flares, "flare " + i, new Vector3(200f * i, 10f, 0f)).AddComponent<Light>();
                    }

                    break;
                case Level.IceCanyon:
                    var snow = new GameObject("snow");
                    snow.AddComponent<ParticleSystem>();
                    snow.AddComponent<Snow>().localPosition = new Vector3(0f, 10f, 30f);
                    break;
            }
        }

        /// <summary>
        /// A collider on layer 4, which the helicopters fly over and the projectiles strike.
        /// </summary>
        private static GameObject Box(string name, Vector3 center, Vector3 size)
        {
            var box = new GameObject(name);
            box.layer = 4;
            box.transform.position = center;
            // BoxCollider size is the full extent, so a centre at y = -10 with height 20 puts the
            // top face at y = 0.
            box.AddComponent<BoxCollider>().size = size;
            return box;
        }
    }
}
