/*
 * Fills the free-flight entry of the mission list: its three texts come from LocalizationManager
 * by key, both images from GuiMenuManager's MainMenuTextures by path and the map from Options,
 * while the pay and the step list are empty.
 */
using Assets.Scripts.Localization;
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Free flight on the selected map: a timed round alone, with no steps and no mission pay; the
    /// round itself pays as a training round.
    /// </summary>
    public class MissionDescriptionTrainingFreeFly : MissionDescriptionBase
    {
        public override string Description
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionFreeFly); }
        }

        public override string FullName
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionFreeFlyFullName); }
        }

        public override Texture Icon
        {
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionFreeFlyIcon"]; }
        }

        /// <summary>
        /// A fixed identifier that is not localized, unlike the three texts.
        /// </summary>
        public override string Key
        {
            get { return "FreeFly"; }
        }

        public override Level Level
        {
            // Read on each access, so the mission follows whatever map is selected when it is
            // asked, not when the object was built.
            get { return Options.SelectedLevel; }
        }

        public override Texture Picture
        {
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionFreeFlyPicture"]; }
        }

        public override string ShortName
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionFreeFlyShortName); }
        }

        public override float GetMissionEarning()
        {
            return 0;
        }

        public override float GetMissionExperience()
        {
            return 0;
        }

        public override MissionStateBase[] GetMissionStates(MissionManager manager)
        {
            // A new zero-length array on each call; with no steps and no OnUpdate override,
            // nothing here raises MissionWin.
            return new MissionStateBase[0];
        }
    }
}
