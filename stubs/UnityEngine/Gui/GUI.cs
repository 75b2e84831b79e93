// Stand-in for the Unity engine's immediate GUI: records every draw call so the host can print the screen as text.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    /// <summary>The immediate-mode GUI called from OnGUI; each frame's draw calls are recorded for the host</summary>
    public static class GUI
    {
        private static readonly List<GuiDrawCall> building = new List<GuiDrawCall>();
        private static readonly Stack<GuiArea> areas = new Stack<GuiArea>();
        private static readonly List<string> fieldIds = new List<string>();
        private static List<GuiDrawCall> lastFrame = new List<GuiDrawCall>();
        private static List<string> lastFrameFieldIds = new List<string>();
        private static GUISkin defaultSkin = new GUISkin();
        private static bool inFrame;
        private static Vector2 offset;
        private static Rect clip;
        private static bool clickPending;
        private static Vector2 pendingClickPoint;
        private static bool clickThisFrame;
        private static Vector2 clickPoint;
        private static bool mousePressedByClick;
        private static string pendingText;
        private static string typedThisFrame;
        private static string nextControlName;
        private static string focusedId;

        /// <summary>The skin the GUI draws with</summary>
        public static GUISkin skin
        {
            get { return defaultSkin; }
        }

        /// <summary>Tint of what is drawn next (its alpha is the opacity); kept, not rendered</summary>
        public static Color color { get; set; } = Color.white;

        /// <summary>Where the current group or scroll view puts the GUI origin on the screen</summary>
        internal static Vector2 Origin
        {
            get { return offset; }
        }

        /// <summary>Host: the draw calls of the last finished frame, in the order they were made</summary>
        public static IList<GuiDrawCall> DrawCalls
        {
            get { return lastFrame.AsReadOnly(); }
        }

        /// <summary>Host: the last finished frame as text, one visible entry a line, top to bottom then left to right</summary>
        public static string ScreenText()
        {
            StringBuilder text = new StringBuilder();
            IEnumerable<GuiDrawCall> ordered = lastFrame
                .Where(call => call.Visible)
                .OrderBy(call => Mathf.RoundToInt(call.Rect.y))
                .ThenBy(call => Mathf.RoundToInt(call.Rect.x));
            foreach (GuiDrawCall call in ordered)
            {
                text.AppendLine(call.ToString());
            }

            return text.ToString();
        }

        /// <summary>Host: the next frame sees a left click at the GUI point (pixels from the top left); the button goes up the frame after</summary>
        public static void Click(float x, float y)
        {
            clickPending = true;
            pendingClickPoint = new Vector2(x, y);
            Input.mousePosition = new Vector3(x, Screen.height - y, 0f);
            Input.SetMouseButton(0, true);
            mousePressedByClick = true;
        }

        /// <summary>Host: types text; an open on-screen keyboard takes it now, else the next frame's focused text field</summary>
        public static void TypeText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            if (iPhoneKeyboard.Receive(text))
            {
                return;
            }

            pendingText = (pendingText ?? string.Empty) + text;
        }

        /// <summary>Names the next control, for FocusControl</summary>
        public static void SetNextControlName(string name)
        {
            nextControlName = name;
        }

        /// <summary>Gives the keyboard focus to the control of that name</summary>
        public static void FocusControl(string name)
        {
            focusedId = name;
        }

        /// <summary>Draws a text label</summary>
        public static void Label(Rect position, string text, GUIStyle style)
        {
            Record("Label", position, text ?? string.Empty, Background(style));
        }

        /// <summary>Draws the text of the content as a label</summary>
        public static void Label(Rect position, GUIContent content, GUIStyle style)
        {
            Label(position, content != null ? content.text : string.Empty, style);
        }

        /// <summary>Draws a texture stretched over the rectangle</summary>
        public static void DrawTexture(Rect position, Texture image)
        {
            Record("DrawTexture", position, null, TextureName(image));
        }

        /// <summary>Draws a part of a texture (given in 0..1 coordinates) over the rectangle</summary>
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
        {
            Record("DrawTextureWithTexCoords", position, null, TextureName(image));
        }

        /// <summary>A one-line text field: gives back the text, with what was typed into it this frame</summary>
        public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
        {
            return EditText("TextField", position, text, maxLength, false, style);
        }

        /// <summary>A text field of several lines: gives back the text, with what was typed into it this frame</summary>
        public static string TextArea(Rect position, string text, GUIStyle style)
        {
            return EditText("TextArea", position, text, -1, true, style);
        }

        /// <summary>A horizontal slider: gives back the value, or the value at the point clicked inside it this frame</summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
        {
            nextControlName = null;
            Rect track = Absolute(position);
            if (inFrame && Hit(track))
            {
                float trackLeft = track.x;
                float trackWidth = track.width;
                if (slider != null)
                {
                    trackLeft += slider.padding.left;
                    trackWidth -= slider.padding.left + slider.padding.right;
                }

                float thumbWidth = thumb != null ? thumb.fixedWidth : 0f;
                float travel = trackWidth - thumbWidth;
                float t = travel > 0f ? (clickPoint.x - trackLeft - thumbWidth / 2f) / travel : 0f;
                value = Mathf.Lerp(leftValue, rightValue, Mathf.Clamp01(t));
            }

            Record("HorizontalSlider", position, value.ToString("0.###", CultureInfo.InvariantCulture), Background(slider));
            return value;
        }

        /// <summary>Starts a group: the controls inside are placed relative to it and clipped to it</summary>
        public static void BeginGroup(Rect position)
        {
            Rect absolute = Absolute(position);
            PushArea(new Vector2(absolute.x, absolute.y), absolute);
        }

        /// <summary>Ends the group begun last</summary>
        public static void EndGroup()
        {
            PopArea("EndGroup");
        }

        /// <summary>Starts a scroll view showing the view rectangle through the position, scrolled by the given amount (kept within the content)</summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0f, Mathf.Max(0f, viewRect.width - position.width));
            scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, Mathf.Max(0f, viewRect.height - position.height));
            Rect absolute = Absolute(position);
            PushArea(new Vector2(absolute.x - scrollPosition.x, absolute.y - scrollPosition.y), absolute);
            return scrollPosition;
        }

        /// <summary>Ends the scroll view begun last</summary>
        public static void EndScrollView()
        {
            PopArea("EndScrollView");
        }

        /// <summary>Called by the frame loop before the scripts' OnGUI</summary>
        internal static void BeginFrame()
        {
            inFrame = true;
            building.Clear();
            areas.Clear();
            fieldIds.Clear();
            offset = new Vector2(0f, 0f);
            clip = ScreenRect();
            nextControlName = null;
            clickThisFrame = clickPending;
            clickPoint = pendingClickPoint;
            clickPending = false;
            typedThisFrame = pendingText;
            pendingText = null;
            Event.current = new Event(Input.FirstPressedKey());
        }

        /// <summary>Called by the frame loop after the scripts' OnGUI: adds the GUI textures and keeps the frame for the host</summary>
        internal static void EndFrame()
        {
            foreach (GUITexture guiTexture in EngineHost.FindAll<GUITexture>())
            {
                if (guiTexture.enabled && guiTexture.gameObject.active)
                {
                    Rect inset = guiTexture.pixelInset;
                    building.Add(new GuiDrawCall("GUITexture", inset, null, TextureName(guiTexture.texture), Overlaps(inset, ScreenRect())));
                }
            }

            if (typedThisFrame != null)
            {
                iPhoneKeyboard.Receive(typedThisFrame);
                typedThisFrame = null;
            }

            if (clickThisFrame && mousePressedByClick)
            {
                Input.SetMouseButton(0, false);
                mousePressedByClick = false;
            }

            clickThisFrame = false;
            lastFrame = new List<GuiDrawCall>(building);
            building.Clear();
            lastFrameFieldIds = new List<string>(fieldIds);
            areas.Clear();
            inFrame = false;
            Event.current = null;
        }

        /// <summary>Called by EngineHost.Reset: forgets every frame, input and focus</summary>
        internal static void Reset()
        {
            building.Clear();
            areas.Clear();
            fieldIds.Clear();
            lastFrame = new List<GuiDrawCall>();
            lastFrameFieldIds = new List<string>();
            defaultSkin = new GUISkin();
            color = Color.white;
            inFrame = false;
            clickPending = false;
            clickThisFrame = false;
            mousePressedByClick = false;
            pendingText = null;
            typedThisFrame = null;
            nextControlName = null;
            focusedId = null;
            Event.current = null;
            iPhoneKeyboard.Reset();
        }

        private static string EditText(string kind, Rect position, string text, int maxLength, bool multiline, GUIStyle style)
        {
            text = text ?? string.Empty;
            string id = nextControlName ?? "#" + fieldIds.Count;
            nextControlName = null;
            if (!inFrame)
            {
                return text;
            }

            fieldIds.Add(id);
            if (Hit(Absolute(position)))
            {
                focusedId = id;
            }

            bool focused = id == focusedId || (fieldIds.Count == 1 && !lastFrameFieldIds.Contains(focusedId ?? string.Empty));
            if (focused && typedThisFrame != null)
            {
                focusedId = id;
                text = Type(text, typedThisFrame, multiline);
                typedThisFrame = null;
                if (maxLength >= 0 && text.Length > maxLength)
                {
                    text = text.Substring(0, maxLength);
                }
            }

            Record(kind, position, text, Background(style));
            return text;
        }

        /// <summary>Applies typed characters to a text: backspace deletes, line breaks only where the field has lines</summary>
        private static string Type(string text, string typed, bool multiline)
        {
            StringBuilder result = new StringBuilder(text);
            foreach (char c in typed)
            {
                if (c == '\b')
                {
                    if (result.Length > 0)
                    {
                        result.Length--;
                    }
                }
                else if (c == '\r' || (c == '\n' && !multiline))
                {
                    continue;
                }
                else
                {
                    result.Append(c);
                }
            }

            return result.ToString();
        }

        private static void Record(string kind, Rect position, string text, string textureName)
        {
            if (!inFrame)
            {
                return;
            }

            Rect absolute = Absolute(position);
            bool visible = Overlaps(absolute, clip) && Overlaps(absolute, ScreenRect());
            building.Add(new GuiDrawCall(kind, absolute, text, textureName, visible));
        }

        private static bool Hit(Rect absolute)
        {
            return clickThisFrame && absolute.Contains(clickPoint) && clip.Contains(clickPoint);
        }

        private static Rect Absolute(Rect position)
        {
            return new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
        }

        private static void PushArea(Vector2 newOffset, Rect area)
        {
            areas.Push(new GuiArea(offset, clip));
            offset = newOffset;
            clip = Intersect(clip, area);
        }

        private static void PopArea(string caller)
        {
            if (areas.Count == 0)
            {
                Debug.LogError("GUI." + caller + " called without a matching Begin call");
                return;
            }

            GuiArea area = areas.Pop();
            offset = area.Offset;
            clip = area.Clip;
        }

        private static Rect ScreenRect()
        {
            return new Rect(0f, 0f, Screen.width, Screen.height);
        }

        private static Rect Intersect(Rect a, Rect b)
        {
            float xMin = Mathf.Max(a.xMin, b.xMin);
            float yMin = Mathf.Max(a.yMin, b.yMin);
            float xMax = Mathf.Min(a.xMax, b.xMax);
            float yMax = Mathf.Min(a.yMax, b.yMax);
            return new Rect(xMin, yMin, Mathf.Max(0f, xMax - xMin), Mathf.Max(0f, yMax - yMin));
        }

        private static bool Overlaps(Rect a, Rect b)
        {
            return a.xMax > b.xMin && a.xMin < b.xMax && a.yMax > b.yMin && a.yMin < b.yMax;
        }

        private static string TextureName(Texture texture)
        {
            return texture != null ? texture.name ?? string.Empty : null;
        }

        private static string Background(GUIStyle style)
        {
            return style != null ? TextureName(style.normal.background) : null;
        }

        /// <summary>Placement and clipping saved by a group or scroll view</summary>
        private struct GuiArea
        {
            public readonly Vector2 Offset;
            public readonly Rect Clip;

            public GuiArea(Vector2 offset, Rect clip)
            {
                Offset = offset;
                Clip = clip;
            }
        }
    }

    /// <summary>Host: one draw call of a GUI frame, with its rectangle in screen pixels from the top left</summary>
    public sealed class GuiDrawCall
    {
        internal GuiDrawCall(string kind, Rect rect, string text, string textureName, bool visible)
        {
            Kind = kind;
            Rect = rect;
            Text = text;
            TextureName = textureName;
            Visible = visible;
        }

        /// <summary>What was drawn: Label, DrawTexture, DrawTextureWithTexCoords, TextField, TextArea, HorizontalSlider or GUITexture</summary>
        public string Kind { get; private set; }

        /// <summary>Where it was drawn, in screen pixels from the top left (groups and scrolling applied)</summary>
        public Rect Rect { get; private set; }

        /// <summary>Its text (a slider's value), or null when it has none</summary>
        public string Text { get; private set; }

        /// <summary>Name of its texture (a style's background for text), or null when it has none</summary>
        public string TextureName { get; private set; }

        /// <summary>False when it lies wholly outside the screen or outside its group or scroll view</summary>
        public bool Visible { get; private set; }

        /// <summary>The entry as one line: Kind [x,y,w,h] "text" &lt;texture&gt;</summary>
        public override string ToString()
        {
            StringBuilder line = new StringBuilder(Kind);
            line.Append(" [")
                .Append(Number(Rect.x)).Append(',')
                .Append(Number(Rect.y)).Append(',')
                .Append(Number(Rect.width)).Append(',')
                .Append(Number(Rect.height)).Append(']');
            if (Text != null)
            {
                line.Append(" \"").Append(Text.Replace("\r", "\\r").Replace("\n", "\\n")).Append('"');
            }

            if (TextureName != null)
            {
                line.Append(" <").Append(TextureName).Append('>');
            }

            return line.ToString();
        }

        private static string Number(float value)
        {
            return value.ToString("0.#", CultureInfo.InvariantCulture);
        }
    }
}
