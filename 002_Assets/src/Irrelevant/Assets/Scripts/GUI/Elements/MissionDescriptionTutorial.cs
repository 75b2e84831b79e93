using Assets.Scripts.Localization;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// Helpers of the tutorial stages: the instructor's message slides down from above the screen
    /// into a box at the top centre, a Next button at the top right, and the lesson images.
    /// Sizes are in units of the 960x640 layout.
    /// </summary>
    public static class MissionDescriptionTutorial
    {
        private const float MessageTop = 20f;

        private const float MessageWidth = 560f;

        /// <summary>
        /// Layout units the message slides per second.
        /// </summary>
        private const float SlideSpeed = 400f;

        private static GUIStyle style;

        public static GUIStyle textAreaStyle
        {
            get
            {
                if (style == null)
                {
                    style = new GUIStyle { alignment = TextAnchor.MiddleCenter, padding = new RectOffset(20, 20, 12, 12) };
                    style.normal.background = (Texture2D)UnityEngine.Resources.Load(Texture.LearningTextAreaBg, typeof(Texture2D));
                    style.normal.textColor = Color.white;
                }

                return style;
            }
        }

        /// <summary>
        /// Slides the message down as its height grows with the distance slid, here
        /// forceAnimateHeight; true until the message's top reaches its place.
        /// </summary>
        public static bool AnimateGUIMessageSlide(ref Rect rect, ref GUIContent content, ref float forceAnimateHeight)
        {
            float scale = DeviceMultipliers.SizeMultiplier;
            rect.height = textAreaStyle.CalcHeight(content, rect.width);
            forceAnimateHeight += SlideSpeed * scale * Time.deltaTime;
            rect.y = Mathf.Min(MessageTop * scale, forceAnimateHeight - rect.height);
            return rect.y < MessageTop * scale;
        }

        /// <summary>
        /// Draws the Next button; true while the mouse button or a finger is down on it.
        /// </summary>
        public static bool ButtonNext()
        {
            float scale = DeviceMultipliers.SizeMultiplier;
            Rect rect = new Rect(Screen.width - 150f * scale, 100f * scale, 130f * scale, 60f * scale);
            UnityEngine.GUI.DrawTexture(rect, (Texture2D)UnityEngine.Resources.Load(Texture.LearningNextButton, typeof(Texture2D)));
            UnityEngine.GUI.Label(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Next), textAreaStyle);
            return GuiElementBase.IsTouched(rect);
        }

        public static GuiElementInitParameters InitTutorialImageParams(string texturePath)
        {
            return new GuiElementInitParameters { TexturePath = texturePath, Align = new Vector2(0.5f, 0.5f), Position = new Vector2(0, -120) };
        }

        public static GuiElementInitParameters InitTutorialImageParams(string texturePath, Color color)
        {
            GuiElementInitParameters parameters = InitTutorialImageParams(texturePath);
            parameters.TextuteColor = color;
            return parameters;
        }

        /// <summary>
        /// Places the texture relative to itself: its position lies offset half sizes from its
        /// bottom left corner, so (-1,-1) centres it there.
        /// </summary>
        public static void MoveGUITextureRealativeItself(ref GuiImage image, Vector2 offset)
        {
            image.MainTexture.Pivot = offset;
        }

        /// <summary>
        /// Puts the message above the screen, to slide in again.
        /// </summary>
        public static void ReinitGUIMessage(ref Rect rect, ref bool animate, ref float forceAnimateHeight)
        {
            float width = MessageWidth * DeviceMultipliers.SizeMultiplier;
            rect = new Rect((Screen.width - width) * 0.5f, -Screen.height, width, 0f);
            animate = true;
            forceAnimateHeight = 0f;
        }
    }
}
