// Stand-in for the Unity engine's GUIContent, GUISkin and Font: what a control shows and the skin's font.
namespace UnityEngine
{
    /// <summary>What a control shows</summary>
    public class GUIContent
    {
        /// <summary>Empty content</summary>
        public GUIContent()
        {
            text = string.Empty;
        }

        /// <summary>Content of the given text</summary>
        public GUIContent(string text)
        {
            this.text = text;
        }

        /// <summary>The text shown</summary>
        public string text { get; set; }
    }

    /// <summary>The set of styles and the font the GUI draws with</summary>
    public sealed class GUISkin : Object
    {
        /// <summary>Font of the text</summary>
        public Font font { get; set; }
    }

    /// <summary>A font asset; only its name is held</summary>
    public class Font : Object
    {
    }
}
