/*
 * Shows one localized lesson line in a single label that is built on the first call and reused
 * after that. Each ShowMessage call sets the label's visibility and text. GetKey maps the lesson
 * type to a localization key, and picks a touch or keyboard wording for moving, altitude and free
 * flight by Version.IsMobileOs.
 */
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The lesson text of the learning missions in the instructor's box at the top centre, in its
    /// touch or keyboard form; Empty takes the box away.
    /// </summary>
    public class GuiLearningMessages
    {
        /// <summary>
        /// Null until the first ShowMessage call, then kept for every later message.
        /// </summary>
        private GuiLabel label;

        public void ShowMessage(LearningMessageType type)
        {
            if (label == null)
            {
                // The label is built even when the first call passes Empty, so the box then exists
                // but stays hidden.
                GuiManager.Instance.InitGuiElement(out label, new GuiElementInitParameters
                {
                    TexturePath = Texture.LearningTextAreaBg,
                    Position = new Vector2(0, -90),
                    Align = new Vector2(0.5f, 1),
                    FontPath = global::Assets.Scripts.Utils.GameFont.Gost24,
                    TextAnchor = TextAnchor.MiddleCenter,
                    TextPosition = new Vector2(0, -90),
                });
            }

            label.Visible = type != LearningMessageType.Empty;
            // A hidden box gets a null text, so GetKey is never asked for Empty.
            label.Text = label.Visible ? LocalizationManager.ToLocalizedString(GetKey(type)) : null;
        }

        private static LocalizationKey GetKey(LearningMessageType type)
        {
            // Only Moving, Altitude and FreeFlight have separate touch and keyboard texts; every
            // other type has one key for both.
            bool touch = Version.IsMobileOs;
            switch (type)
            {
                case LearningMessageType.Moving:
                    return touch ? LocalizationKey.LearningAccelerometr : LocalizationKey.LearningKeyboardMoving;
                case LearningMessageType.Altitude:
                    return touch ? LocalizationKey.LearningJoystick : LocalizationKey.LearningKeyboardAltitude;
                case LearningMessageType.Bullets:
                    return LocalizationKey.LearningBullets;
                case LearningMessageType.Missiles:
                    return LocalizationKey.LearningMissiles;
                case LearningMessageType.FireButton:
                    return LocalizationKey.LearningFireButton;
                case LearningMessageType.FreeFlight:
                    return touch ? LocalizationKey.TutorialFreeFlight : LocalizationKey.TutorialKeyboardFreeFlight;
                case LearningMessageType.BulletEnemy:
                    return LocalizationKey.LearningBulletEnemy;
                case LearningMessageType.MissileEnemy:
                    return LocalizationKey.LearningMissileEnemy;
                case LearningMessageType.AutoAimEnemy:
                    return LocalizationKey.LearningAutoAimEnemy;
                case LearningMessageType.Health:
                    return LocalizationKey.LearningHealth;
                // Any type not listed above falls back to the calibration tutorial key.
                default:
                    return LocalizationKey.TutorialCalibate;
            }
        }
    }
}
