/*
 * Registers a builder for each prefab path a round loads; each builder adds the components and
 * named children the game looks up. The player helicopter gets its physics, audio and network
 * components. Every path in HelicopterPrefab is sorted by its suffix into a cockpit, a hangar
 * display model or a flying model. The effects get particle systems with set durations, and
 * explosions that carry damage also get a colliding wave child. Children are placed through the
 * shared Child helper from Host.cs.
 */
using System.Collections.Generic;
using System.Reflection;
using Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// The prefabs of a round: the helicopter players fly and its models, projectiles, explosions and
    /// effects, with the parts and components the code looks up.
    /// </summary>
    public static partial class Host
    {
        /// <summary>
        /// BuildMap loads the same constant into content.PlayerHelicopter, so the registration and
        /// the load always agree.
        /// </summary>
        private const string PlayerHelicopterPrefab = "Objects/Helicopters/Prefabs/helicopter";

        static partial void RegisterRoundPrefabs()
        {
            EngineHost.RegisterPrefab(PlayerHelicopterPrefab, root =>
            {
                root.AddComponent<Rigidbody>();
                root.AddComponent<AudioSource>();
                root.AddComponent<NetworkView>();
                root.AddComponent<NetworkRigidbody>();
                root.AddComponent<NetworkInit>();
                root.AddComponent<Helicopter>();
            });

            // Every path of the helicopter prefabs: cockpits, the hangar's display models and the flying models.
            foreach (FieldInfo field in typeof(HelicopterPrefab).GetFields())
            {
                var path = (string)field.GetValue(null);
                // The cockpit suffix is tested first, " sh" marks a hangar model, and any other
                // path becomes a flying model.
                if (path.EndsWith(" cockpit"))
                {
                    EngineHost.RegisterPrefab(path, root =>
                    {
                        GameObject cockpit = Child(root, "cockpit");
                        cockpit.AddComponent<MeshRenderer>();
                        cockpit.AddComponent<BoxCollider>();
                    });
                }
                else
                {
                    EngineHost.RegisterPrefab(path, path.EndsWith(" sh") ? BuildHangarHelicopter : BuildHelicopterModel);
                }
            }

            // The start flashes are short: 0.1 seconds for a shot and 0.2 for a rocket launch.
            EngineHost.RegisterPrefab("Prefabs/eff bullet_start", root => Effect<EffFire>(root, 0.1f));
            EngineHost.RegisterPrefab("Prefabs/eff rocket_start", root => Effect<EffRocketStart>(root, 0.2f));
            EngineHost.RegisterPrefab("Prefabs/eff heli_smoke", root => root.AddComponent<ParticleSystem>().duration = 5f);

            EngineHost.RegisterPrefab("Prefabs/bullet", root =>
            {
                root.AddComponent<MeshRenderer>();
                root.AddComponent<Bullet>();
            });
            EngineHost.RegisterPrefab("Prefabs/rocket", root =>
            {
                Child(root, "body").AddComponent<MeshRenderer>();
                // The tail sits one unit behind the body (Vector3.back).
                Child(root, "tail", Vector3.back).AddComponent<MeshRenderer>();
                root.AddComponent<Rocket>();
            });
            EngineHost.RegisterPrefab("Prefabs/rocket auto aiming", root => root.AddComponent<RocketWithAutoAiming>());

            foreach (string effect in new[] { "Prefabs/eff bullet_hit", "Prefabs/eff rocket_hit", "Prefabs/eff rocket_hit water" })
            {
                // All three hit effects share the same 1.5-second particle duration.
                EngineHost.RegisterPrefab(effect, root => root.AddComponent<ParticleSystem>().duration = 1.5f);
            }

            // A damage of 0 skips the wave, so a rocket explosion only shows; helicopter
            // explosions deal 50.
            EngineHost.RegisterPrefab("Prefabs/eff rocket_explosion", root => Explosion(root, 0));
            foreach (string explosion in new[] { "Prefabs/eff heli_explosion", "Prefabs/eff heli_explosion water" })
            {
                EngineHost.RegisterPrefab(explosion, root => Explosion(root, 50));
            }

            EngineHost.RegisterPrefab("Prefabs/bonus health", root =>
            {
                root.layer = 10;
                root.AddComponent<MeshRenderer>();
                root.AddComponent<HealthBonus>();
            });
            EngineHost.RegisterPrefab("Objects/RainFx/RainFxPrefab", root =>
            {
                var drops = root.AddComponent<RainDrops>();
                // The drop lists line up by index: layer 0 has distance 10, speed 10 and phase 0,
                // and layer 1 has 12, 14 and 0.5.
                drops.Meshes = new List<Mesh> { new Mesh(), new Mesh() };
                drops.DropsMaterial = new Material();
                drops.MaxDistances = new List<float> { 10f, 12f };
                drops.DropsSpeed = new List<float> { 10f, 14f };
                drops.Phase = new List<float> { 0f, 0.5f };
                Child(root, "drops near");
                Child(root, "drops far", Vector3.forward * 5f);
            });
            EngineHost.RegisterPrefab("Prefabs/lod", root =>
            {
                Child(root, "LOD_towers", new Vector3(1000f, 0f, 1000f)).AddComponent<MeshRenderer>();
                Child(root, "LOD_houses", new Vector3(-1000f, 0f, -500f)).AddComponent<MeshRenderer>();
            });
        }

        /// <summary>
        /// A helicopter model: the camera anchors, the body (layer 8, three levels below the helicopter)
        /// with its rotors, muzzles and far mesh.
        /// </summary>
        private static void BuildHelicopterModel(GameObject root)
        {
            Child(root, "cameraObject");
            Child(root, "frontCamera", new Vector3(0f, 1f, 8f));
            GameObject body = Child(Child(root, "bodyObject"), "body");
            body.layer = 8;
            body.AddComponent<MeshRenderer>();
            // The collider is 8 wide, 4 high and 14 long, so the tail rotor at z = -7 sits on its
            // rear face.
            body.AddComponent<BoxCollider>().size = new Vector3(8f, 4f, 14f);
            Child(Child(body, "rotor", Vector3.up * 2f), "vint").AddComponent<MeshRenderer>();
            Child(body, "rotor_back", new Vector3(0f, 1f, -7f)).AddComponent<MeshRenderer>();
            Child(body, "level2").AddComponent<MeshRenderer>();
            // The muzzles mirror across x: guns at ±1.5 and rockets at ±2.5, one unit further
            // back.
            Child(body, "bullet_left", new Vector3(-1.5f, -1f, 4f));
            Child(body, "bullet_right", new Vector3(1.5f, -1f, 4f));
            Child(body, "rocket_left", new Vector3(-2.5f, -1f, 3f));
            Child(body, "rocket_right", new Vector3(2.5f, -1f, 3f));
        }

        /// <summary>
        /// Gives the prefab a timed particle system plus the effect component T.
        /// </summary>
        private static void Effect<T>(GameObject root, float duration) where T : Component
        {
            root.AddComponent<ParticleSystem>().duration = duration;
            root.AddComponent<T>();
        }

        /// <summary>
        /// An explosion that goes away by itself; with damage, its wave (layer 12) hurts what it touches.
        /// </summary>
        private static void Explosion(GameObject root, int damage)
        {
            root.AddComponent<ParticleSystem>().duration = 3f;
            root.AddComponent<ExplosionNew>();
            if (damage > 0)
            {
                GameObject wave = Child(root, "ExplosionWave");
                wave.layer = 12;
                // The wave reaches 25 units, and only its ExplosionNew gets the Damage value; the
                // root's copy keeps its default.
                wave.AddComponent<SphereCollider>().radius = 25f;
                wave.AddComponent<ExplosionNew>().Damage = damage;
            }
        }
    }
}
