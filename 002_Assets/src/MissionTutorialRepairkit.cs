/*
 * Drops the player helicopter to 1 hit point and spawns a health bonus at a fixed point, making it
 * the GUI target. OnGUI draws and slides the health prompt until the bonus is picked up. The
 * pickup callback clears isCurrentMission and ends the state.
 */
using System;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

public class MissionTutorialRepairKit : MissionStateBase
{
	private const int MissionStage = 6;

	private Rect labeTextRect;
	private bool animateLabelSlide = false;
	private float forceAnimateHeight;

	private bool isCurrentMission;
	
	private GUIContent labelContent = new GUIContent();


	public MissionTutorialRepairKit()
	{ }

	public override void Init(MissionManager manager)
	{
		base.Init(manager);

		MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
		
		labelContent.text = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.TutorialHealth);
		LoadHealthBonus();
		PlayerFactory.GetMineHelicopter().HelicopterInfo.HitPoints = 1;
        GuiManager.Instance.ShowLearningGUIElements(MissionStage);

        isCurrentMission = true;
	}

	public override void OnGUI()
	{
		if (!isCurrentMission)
			return;

		GUI.Label(labeTextRect, labelContent, MissionDescriptionTutorial.textAreaStyle);
		if (animateLabelSlide)
			animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
	}

	private void LoadHealthBonus()
	{
		// OnHealthPickedUp is the pickup callback, and it is the only thing that ends this state.
		var healthBonus = BonusObjectManager.Instance.CreateHealthBonusObject(new Vector3(-340, 150, -750), OnHealthPickedUp);
		GuiManager.Instance.SetGuiTarget(new GuiTarget(healthBonus.Transform, false));
	}

	private void OnHealthPickedUp(object sender, EventArgs e)
	{	
		isCurrentMission = false;
		OnMissionStateEnded(new EventArgs());
	}

}
