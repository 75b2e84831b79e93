/*
 * Supplies the legacy tutorial mission's menu data: localized texts, icons from the main menu
 * texture cache and fixed earning and experience values. GetMissionStates prepares a run: it
 * clears bonus objects, makes the local player's helicopter invulnerable and builds the tutorial
 * steps. It then hooks the last step so that its end lifts invulnerability and reports the win.
 * OnUpdate works through the list that GetMissionStates creates, so it must not run before that
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;

/// <summary>
/// Obsolete class
/// </summary>
[Obsolete("Use MissionDescriptionTutorial instead.")]
public class MissionDescriptionLearning : MissionDescriptionBase
{
    /// <summary>
    /// Receives only the four steps added below. The bot and health steps are returned but get no
    /// OnUpdate from this class.
    /// </summary>
    private List<MissionStateBase> missionStates;

    public override string Description
    {
        get
        {
            return
                LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionLearning);
        }
    }

    public override string FullName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTutorialFullName);
        }
    }

    public override Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionLearningIcon"]; }
    }

    public override string Key
    {
        get { return "Learning"; }
    }

    public override Level Level
    {
        get { return Level.GreatIndustry; }
    }

    public override Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionLearningPicture"]; }
    }

    public override string ShortName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTutorialShortName); }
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
    /// Each call builds a new list and new step objects, dropping the previous ones.
    /// </summary>
    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        BonusObjectManager.DestroyAllObjects();
        missionStates = new List<MissionStateBase>();

		Helicopter helicopter = PlayerFactory.GetMineHelicopter();
		// Stays set until FinalMissionEnded clears it, so the player cannot be destroyed during
		// the tutorial.
		helicopter.IsGod = true;

        var missionMain = new MissionLearningMain();
        missionMain.Init(manager);

        var ma = new MissionLearningAccel();
        missionStates.Add(ma);

        var mj = new MissionLearningJoystick();
        missionStates.Add(mj);

        var mb = new MissionLearningBullets();
        missionStates.Add(mb);

        var mf = new MissionLearningFire();
        missionStates.Add(mf);

        var mbot = new MissionLearningBot();

        var mh = new MissionLearningHealth();
        // Only this last step's end restores vulnerability and triggers the win.
        mh.MissionStateEnded += FinalMissionEnded;

        // The steps are returned in this order: acceleration, joystick, bullets, fire, bot,
        // health.
        return new MissionStateBase[] { ma, mj, mb, mf, mbot, mh };
    }

    public override void OnUpdate()
    {
        foreach (MissionStateBase missionStateBase in missionStates)
        {
            missionStateBase.OnUpdate();
        }
    }

    private void FinalMissionEnded(object sender, EventArgs e)
    {
		var helicopter = PlayerFactory.GetMineHelicopter();
		helicopter.IsGod = false;

        OnMissionWin(new EventArgs());
    }
}
