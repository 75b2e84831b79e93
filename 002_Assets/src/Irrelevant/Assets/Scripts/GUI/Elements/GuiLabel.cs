using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// A texture with a text beside it. The text is anchored at its own point (TextPosition and
    /// Align) as TextAnchor says, and is not drawn while empty or fully transparent.
    /// </summary>
    public class GuiLabel : GuiElementBase
    {
        private readonly GUIStyle style = new GUIStyle();

        private readonly GUIContent content = new GUIContent();

        private Vector2 textPoint;

        private Font font;

        public string Text
        {
            get { return content.text; }
            set { content.text = value; }
        }

        public override void Init(GuiElementInitParameters parameters)
        {
            base.Init(parameters);
            style.alignment = parameters.TextAnchor;
            style.normal.textColor = parameters.TextColor;
            if (parameters.FontPath != null)
            {
                font = (Font)UnityEngine.Resources.Load(parameters.FontPath, typeof(Font));
            }

            SetLabelPosition(parameters.TextPosition, parameters.Align, parameters.Scale);
        }

        public void SetLabelColor(Color color)
        {
            style.normal.textColor = color;
        }

        public void SetLabelPosition(Vector2 position, Vector2 align, float scale)
        {
            textPoint = ScreenPoint(position, align, scale);
        }

        /// <summary>
        /// Draws the text with its anchor at the screen point (pixels from the bottom left).
        /// </summary>
        public static void DrawText(Vector2 point, GUIContent content, GUIStyle style, Font font)
        {
            if (font != null)
            {
                UnityEngine.GUI.skin.font = font;
            }

            // Anchors run left to right, then top to bottom, three to a row.
            Vector2 size = style.CalcSize(content);
            int anchor = (int)style.alignment;
            Rect rect = new Rect(point.x - size.x * (anchor % 3) * 0.5f,
                Screen.height - point.y - size.y * (anchor / 3) * 0.5f, size.x, size.y);
            UnityEngine.GUI.Label(rect, content, style);
        }

        private void OnGUI()
        {
            if (Visible && !string.IsNullOrEmpty(Text) && style.normal.textColor.a > 0)
            {
                DrawText(textPoint, content, style, font);
            }
        }
    }
}
