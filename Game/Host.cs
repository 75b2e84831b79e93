using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// The engine's part that Unity would do: which components each scene and prefab carries, the
    /// boot objects of the first scene, and the frames.
    /// </summary>
    public static partial class Host
    {
        private static readonly Stopwatch Clock = Stopwatch.StartNew();

        /// <summary>
        /// Fills the engine's registries and applies the settings of the environment:
        /// GAME_PLATFORM (a RuntimePlatform name, e.g. Android; the desktop player by default),
        /// GAME_SCREEN (e.g. 960x640).
        /// </summary>
        public static void Configure()
        {
            EngineHost.Reset();
            string platform = Environment.GetEnvironmentVariable("GAME_PLATFORM");
            if (!string.IsNullOrEmpty(platform))
            {
                Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), platform, true);
            }

            string screen = Environment.GetEnvironmentVariable("GAME_SCREEN");
            if (!string.IsNullOrEmpty(screen))
            {
                string[] size = screen.Split('x');
                Screen.SetResolution(int.Parse(size[0]), int.Parse(size[1]), true);
            }

            RegisterMenuScenes();
            RegisterLevelScenes();
            RegisterGuiPrefabs();
            RegisterRoundPrefabs();
            RegisterNetworkPrefabs();
        }

        /// <summary>
        /// Creates the objects of the first scene; they load the menu themselves.
        /// </summary>
        public static void Boot()
        {
            GameObject camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<AudioListener>();
            UnityEngine.Object.DontDestroyOnLoad(camera);

            GameObject loader = new GameObject("PcLoader");
            Child(loader, "image").AddComponent<GUITexture>();
            loader.AddComponent<PcLoader>();

            GameObject common = new GameObject("CommonGameObject");
            common.AddComponent<CommonGameObject>();
            common.AddComponent<AudioSources>();
            UnityEngine.Object.DontDestroyOnLoad(common);

            GameObject network = new GameObject("NetworkManager");
            network.AddComponent<NetworkManager>();

            GameObject factory = new GameObject("PlayerFactory");
            factory.AddComponent<NetworkView>();
            factory.AddComponent<PlayerFactory>();
        }

        /// <summary>
        /// Runs one frame and sleeps for the rest of its time, for a server that runs on its own.
        /// </summary>
        public static void RunRealTimeFrame()
        {
            long start = Clock.ElapsedMilliseconds;
            EngineHost.Tick();
            int left = (int)(EngineHost.FrameSeconds * 1000) - (int)(Clock.ElapsedMilliseconds - start);
            if (left > 0)
            {
                Thread.Sleep(left);
            }
        }

        private static GameObject Child(GameObject parent, string name, Vector3 localPosition = default(Vector3))
        {
            GameObject child = new GameObject(name);
            child.transform.parent = parent.transform;
            child.transform.localPosition = localPosition;
            return child;
        }

        static partial void RegisterMenuScenes();

        static partial void RegisterLevelScenes();

        static partial void RegisterGuiPrefabs();

        static partial void RegisterRoundPrefabs();

        static partial void RegisterNetworkPrefabs();
    }
}
