using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// The tutorial: altitude and strafe, swipes, then the repair kit; winning it pays like the old
    /// learning mission. Its steps share the helpers here: a message that slides up from the bottom
    /// of the screen, the Next button and the tutorial images.
    /// </summary>
    public class MissionDescriptionTutorial : MissionDescriptionBase
    {
        private const float MessageMargin = 20f;
        private const float MessageSlideSpeed = 600f;

        public static readonly GUIStyle textAreaStyle = new GUIStyle { alignment = TextAnchor.UpperCenter };

        private MissionStateBase[] missionStates;

        public override string Description
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionTutorial); }
        }

        public override string FullName
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTutorialFullName); }
        }

        public override UnityEngine.Texture Icon
        {
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionLearningIcon"]; }
        }

        public override string Key
        {
            get { return "Tutorial"; }
        }

        public override Level Level
        {
            get { return Level.GreatIndustry; }
        }

        public override UnityEngine.Texture Picture
        {
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionLearningPicture"]; }
        }

        public override string ShortName
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTutorialShortName); }
        }

        /// <summary>
        /// Slides the message up by a step; returns false once it rests above the bottom edge.
        /// forceAnimateHeight keeps the height the text needs.
        /// </summary>
        public static bool AnimateGUIMessageSlide(ref Rect rect, ref GUIContent content, ref float forceAnimateHeight)
        {
            forceAnimateHeight = textAreaStyle.CalcHeight(content, rect.width);
            rect.height = forceAnimateHeight;
            float top = Screen.height - forceAnimateHeight - MessageMargin;
            rect.y = Mathf.Max(top, rect.y - MessageSlideSpeed * Time.deltaTime);
            return rect.y > top;
        }

        /// <summary>
        /// Draws the Next button at the bottom right; true on the frame it is clicked.
        /// </summary>
        public static bool ButtonNext()
        {
            string text = LocalizationManager.ToLocalizedString(LocalizationKey.Next);
            Vector2 size = textAreaStyle.CalcSize(new GUIContent(text));
            var rect = new Rect(Screen.width - size.x - MessageMargin, Screen.height - size.y - MessageMargin, size.x, size.y);
            UnityEngine.GUI.Label(rect, text, textAreaStyle);
            return ButtonHelper.Button(rect, delegate() { });
        }

        public static GuiElementInitParameters InitTutorialImageParams(string texturePath)
        {
            return InitTutorialImageParams(texturePath, Color.white);
        }

        /// <summary>
        /// An image at the middle of the screen.
        /// </summary>
        public static GuiElementInitParameters InitTutorialImageParams(string texturePath, Color color)
        {
            return new GuiElementInitParameters
            {
                TexturePath = texturePath,
                TextuteColor = color,
                Align = new Vector2(0.5f, 0.5f)
            };
        }

        /// <summary>
        /// Places the image against its position by half sizes in the direction, e.g. (-1, -1) centres it on it.
        /// </summary>
        public static void MoveGUITextureRealativeItself(ref GuiImage image, Vector2 direction)
        {
            image.MainTexture.Pivot = direction;
        }

        /// <summary>
        /// Puts the message below the screen, ready to slide up again.
        /// </summary>
        public static void ReinitGUIMessage(ref Rect rect, ref bool animateLabelSlide, ref float forceAnimateHeight)
        {
            rect = new Rect(MessageMargin, Screen.height, Screen.width - 2 * MessageMargin, 0f);
            animateLabelSlide = true;
            forceAnimateHeight = 0f;
        }

        public override float GetMissionEarning()
        {
            return 5000;
        }

        public override float GetMissionExperience()
        {
            return 2000;
        }

        /// <summary>
        /// The opening step is started here (on a phone it calibrates); the mission is won when the
        /// repair kit is taken.
        /// </summary>
        public override MissionStateBase[] GetMissionStates(MissionManager manager)
        {
            BonusObjectManager.DestroyAllObjects();
            new MissionTutorialMain().Init(manager);
            if (Version.IsMobileOs)
            {
                // The device's rest position is taken as the tutorial begins, as the calibrate button
                // would: its first lessons hide that button and read the stick only once calibrated.
                GuiManager.Instance.Calibrate();
            }

            var repairKit = new MissionTutorialRepairKit();
            repairKit.MissionStateEnded += delegate { OnMissionWin(new System.EventArgs()); };
            missionStates = new MissionStateBase[] { new MissionTutorialUpDown(), new MissionTutorialMotionGesture(), repairKit };
            return missionStates;
        }

        public override void OnUpdate()
        {
            foreach (MissionStateBase missionState in missionStates)
            {
                missionState.OnUpdate();
            }
        }
    }
}
