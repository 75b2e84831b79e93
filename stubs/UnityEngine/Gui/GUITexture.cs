// Stand-in for the Unity engine's GUITexture: a flat image on the screen, recorded with the GUI each frame.
namespace UnityEngine
{
    /// <summary>A texture drawn flat on the screen; GUI.EndFrame records it while it is enabled and its object active</summary>
    public sealed class GUITexture : Behaviour
    {
        /// <summary>The image drawn</summary>
        public Texture texture { get; set; }

        /// <summary>Where it is drawn, in pixels</summary>
        public Rect pixelInset { get; set; }

        /// <summary>Tint of the image; half grey draws it unchanged</summary>
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }
}
