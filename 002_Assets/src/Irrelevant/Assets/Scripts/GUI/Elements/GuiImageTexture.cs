// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    public class GuiImageTexture
    {
        public global::UnityEngine.Vector2 Position { get; set; }
        public global::UnityEngine.Vector2 Scale { get; set; }
        public global::UnityEngine.Texture2D Texture { get; set; }
        public global::UnityEngine.Color TextureColor { get; set; }
    }
}
