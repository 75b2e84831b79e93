// Stand-in for the Unity engine's GUIStyle and GUIStyleState: how GUI text is laid out, with a plain text metric.
namespace UnityEngine
{
    /// <summary>Look and layout of a GUI control; sizes use a plain metric of 8 pixels a character and 16 a line</summary>
    public sealed class GUIStyle
    {
        private const float CharacterWidth = 8f;
        private const float LineHeight = 16f;

        /// <summary>A default style</summary>
        public GUIStyle()
        {
        }

        /// <summary>A copy of another style</summary>
        public GUIStyle(GUIStyle other)
        {
            alignment = other.alignment;
            normal = new GUIStyleState(other.normal);
            fixedWidth = other.fixedWidth;
            fixedHeight = other.fixedHeight;
            RectOffset source = other.padding;
            padding = new RectOffset(source.left, source.right, source.top, source.bottom);
        }

        /// <summary>Where text sits in its rectangle</summary>
        public TextAnchor alignment { get; set; }

        /// <summary>Look when the control is not hovered or pressed</summary>
        public GUIStyleState normal { get; } = new GUIStyleState();

        /// <summary>Width the control always takes, 0 for none</summary>
        public float fixedWidth { get; set; }

        /// <summary>Height the control always takes, 0 for none</summary>
        public float fixedHeight { get; set; }

        /// <summary>Space between the edges and the content</summary>
        public RectOffset padding { get; } = new RectOffset();

        /// <summary>The skin's style of that name: here a new default style</summary>
        public static implicit operator GUIStyle(string str)
        {
            return new GUIStyle();
        }

        /// <summary>Size of the content on one line per line break: the longest line's width and all lines' height, padding included</summary>
        public Vector2 CalcSize(GUIContent content)
        {
            string[] lines = Lines(content);
            int longest = 0;
            foreach (string line in lines)
            {
                longest = Mathf.Max(longest, line.Length);
            }

            float width = fixedWidth > 0f ? fixedWidth : longest * CharacterWidth + padding.left + padding.right;
            float height = fixedHeight > 0f ? fixedHeight : lines.Length * LineHeight + padding.top + padding.bottom;
            return new Vector2(width, height);
        }

        /// <summary>Height of the content wrapped at word boundaries to the width, padding included</summary>
        public float CalcHeight(GUIContent content, float width)
        {
            if (fixedHeight > 0f)
            {
                return fixedHeight;
            }

            int perLine = Mathf.Max(1, Mathf.FloorToInt((width - padding.left - padding.right) / CharacterWidth));
            int count = 0;
            foreach (string line in Lines(content))
            {
                count += WrappedLines(line, perLine);
            }

            return count * LineHeight + padding.top + padding.bottom;
        }

        private static string[] Lines(GUIContent content)
        {
            string text = content != null && content.text != null ? content.text : string.Empty;
            return text.Replace("\r", string.Empty).Split('\n');
        }

        /// <summary>Lines one paragraph takes when words go on while they fit; a word longer than a line is cut</summary>
        private static int WrappedLines(string paragraph, int perLine)
        {
            int lines = 1;
            int used = 0;
            foreach (string word in paragraph.Split(' '))
            {
                int length = word.Length;
                int needed = used == 0 ? length : used + 1 + length;
                if (needed <= perLine)
                {
                    used = needed;
                    continue;
                }

                if (used > 0)
                {
                    lines++;
                }

                while (length > perLine)
                {
                    lines++;
                    length -= perLine;
                }

                used = length;
            }

            return lines;
        }
    }

    /// <summary>Text colour and background of a style in one state</summary>
    public sealed class GUIStyleState
    {
        /// <summary>A black text on no background</summary>
        public GUIStyleState()
        {
            textColor = Color.black;
        }

        internal GUIStyleState(GUIStyleState other)
        {
            textColor = other.textColor;
            background = other.background;
        }

        /// <summary>Colour of the text</summary>
        public Color textColor { get; set; }

        /// <summary>Image drawn behind the control</summary>
        public Texture2D background { get; set; }
    }

    /// <summary>Where text sits in its rectangle</summary>
    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter
    }

    /// <summary>How the lines of a text line up with each other</summary>
    public enum TextAlignment
    {
        Center
    }
}
