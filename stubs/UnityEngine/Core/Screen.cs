// Stand-in for the Unity engine's Screen: a resolution the host sets.
namespace UnityEngine
{
    /// <summary>The screen the game draws on</summary>
    public static class Screen
    {
        /// <summary>Width in pixels</summary>
        public static int width { get; private set; } = 960;

        /// <summary>Height in pixels</summary>
        public static int height { get; private set; } = 640;

        /// <summary>Whether the mouse cursor is hidden and held</summary>
        public static bool lockCursor { get; set; }

        /// <summary>Orientation of a handheld's screen</summary>
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;

        /// <summary>Sets the resolution</summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    /// <summary>Orientations of a handheld's screen</summary>
    public enum ScreenOrientation
    {
        LandscapeLeft,
        LandscapeRight
    }
}
