using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// What an element is built from. Position is in units of the 640-high layout, counted from the
    /// screen point that Align picks (0,0 bottom left, 1,1 top right); Width and Height, when above
    /// 0, replace the texture's size. Colours left unset draw the texture unchanged and the text white.
    /// </summary>
    public class GuiElementInitParameters
    {
        public GuiElementInitParameters()
        {
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            TextColor = Color.white;
            Scale = 1f;
        }

        public Vector2 Align { get; set; }

        public string FontPath { get; set; }

        public int Height { get; set; }

        public Vector2 Position { get; set; }

        public float Scale { get; set; }

        public string SecondTexturePath { get; set; }

        public TextAnchor TextAnchor { get; set; }

        public Color TextColor { get; set; }

        public Vector2 TextPosition { get; set; }

        public string TexturePath { get; set; }

        public Color TextuteColor { get; set; }

        public int Width { get; set; }
    }
}
