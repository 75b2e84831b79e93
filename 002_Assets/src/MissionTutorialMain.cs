using Assets.Scripts.Localization;
using UnityEngine;

/// <summary>
/// This mission is introduced in order to hide all GUI elements and get helicopter to the mission position
/// </summary>
public class MissionTutorialMain : MissionStateBase 
{
	public MissionTutorialMain()
	{ }


	public override void Init(MissionManager manager)
	{
		base.Init(manager);
		InitMineHelicopterPosition();
		GuiManager.Instance.HideGuiElements();
	}

	private static void InitMineHelicopterPosition()
	{
		var mineHelicopter = PlayerFactory.GetMineHelicopter();
		// Rotation is reset to identity first so the 160 degree yaw below is an absolute heading,
		// not one added to whatever heading the helicopter had.
		mineHelicopter.Transform.position = new Vector3(-340, 150, 1000);
		mineHelicopter.Transform.rotation = Quaternion.identity;
		mineHelicopter.Transform.Rotate(Vector3.up, 160);
		mineHelicopter.HelicopterInfo.HitPoints = 100F;
	}

}
