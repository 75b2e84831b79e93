// Stand-in for the Unity engine's Screen: a resolution the host sets.
namespace UnityEngine
{
    /// <summary>The screen the game draws on</summary>
    public static class Screen
    {
        static Screen()
        {
            width = 960;
            height = 640;
            orientation = ScreenOrientation.LandscapeLeft;
        }

        /// <summary>Width in pixels</summary>
        public static int width { get; private set; }

        /// <summary>Height in pixels</summary>
        public static int height { get; private set; }

        /// <summary>Whether the mouse cursor is hidden and held</summary>
        public static bool lockCursor { get; set; }

        /// <summary>Orientation of a handheld's screen</summary>
        public static ScreenOrientation orientation { get; set; }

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
        Portrait,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight
    }
}
