// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>Initialisation parameter bag for new-GUI elements (texture paths/colours, position, align, font path, text anchor/colour/position, size, scale).</summary>
    public class GuiElementInitParameters
    {
        public GuiElementInitParameters()
        {
            throw new System.NotImplementedException();
        }

        public global::UnityEngine.Vector2 Align { get; set; }

        public string FontPath { get; set; }

        public int Height { get; set; }

        public global::UnityEngine.Vector2 Position { get; set; }

        public float Scale { get; set; }

        public string SecondTexturePath { get; set; }

        public global::UnityEngine.TextAnchor TextAnchor { get; set; }

        public global::UnityEngine.Color TextColor { get; set; }

        public global::UnityEngine.Vector2 TextPosition { get; set; }

        public string TexturePath { get; set; }

        public global::UnityEngine.Color TextuteColor { get; set; }

        public int Width { get; set; }
    }
}
