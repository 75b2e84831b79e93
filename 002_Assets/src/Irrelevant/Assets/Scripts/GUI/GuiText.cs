using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// A text made by GuiTextManager from the GuiText prefabs. It is drawn with its anchor at
    /// Position (pixels from the bottom left) and goes after its lifetime, when that is above 0.
    /// The shadow and the alignment of lines come from the prefab's text renderer.
    /// </summary>
    public class GuiText : UnityBehaviour
    {
        private readonly GUIStyle style = new GUIStyle();

        private readonly GUIContent content = new GUIContent();

        private Font textFont;

        public Vector2 Position { get; set; }

        public void Init(string text, TextAlignment alignment, TextAnchor anchor, Vector2 position, Color color, bool isShadowed, Font font, float lifeTime)
        {
            content.text = text;
            style.alignment = anchor;
            style.normal.textColor = color;
            Position = position;
            textFont = font;
            if (lifeTime > 0)
            {
                Destroy(gameObject, lifeTime);
            }
        }

        private void OnGUI()
        {
            GuiLabel.DrawText(Position, content, style, textFont);
        }
    }
}
