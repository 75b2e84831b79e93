// Stand-in for the Unity engine's Time: game time, advanced by EngineHost.Tick.
namespace UnityEngine
{
    /// <summary>Game time</summary>
    public static class Time
    {
        /// <summary>Seconds since the start</summary>
        public static float time { get; private set; }

        /// <summary>Seconds the last frame took</summary>
        public static float deltaTime { get; private set; }

        /// <summary>Time of the last fixed step</summary>
        public static float fixedTime { get; private set; }

        /// <summary>Frame time smoothed; every frame lasts the same here</summary>
        public static float smoothDeltaTime
        {
            get { return deltaTime; }
        }

        internal static void Advance(float seconds)
        {
            deltaTime = seconds;
            time += seconds;
            fixedTime = time;
        }

        internal static void Reset()
        {
            time = 0f;
            deltaTime = 0f;
            fixedTime = 0f;
        }
    }
}
