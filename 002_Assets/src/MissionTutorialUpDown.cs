/*
 * Runs a stage machine that teaches altitude and strafe control: stages 0 to 3 ask for up, down,
 * right and left, and stage 4 cleans up. Init locks every helicopter axis except the vertical one.
 * The horizontal axis unlocks after the down step, and all axes unlock at the end. OnUpdate adds
 * up the time the required axis is held past the threshold and calls NextStage after more than one
 * second. NextStage swaps the prompt and, on PC, the glow texture. OnGUI pulses a moving thumb
 * image on mobile or a glow overlay on PC.
 */
using System;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;
using EventArgs = System.EventArgs;

/// <summary>
/// Teaches user to better controlk his helicopter
/// Sequence: up, down, right, left
/// In PC version will show arrows too
/// </summary>
public class MissionTutorialUpDown : MissionStateBase
{
	private const int MissionStage = 0;
	/// <summary>
	/// Axis deflection that counts as holding the required direction.
	/// </summary>
	private const float AxisTtreshold = 0.7F;
	private const float TimeTtreshold = 1F;

	private bool isCurrentMission;

	/// <summary>
	/// Held time is never cleared when input is released, only in NextStage, so two 0.6 s holds add
	/// up to 1.2 s and pass.
	/// </summary>
	private float dirAmount;
	/// <summary>
	/// Shared pulse direction; only one of UpdateThumb and UpdatePCGUI runs on a given platform.
	/// </summary>
	private int sign = -1;
	
	private int stage;
	private float scale;	
	private float animateColorSpeed = 0.4F;
	/// <summary>
	/// With offsetSpeed 30 the thumb travels 75 units in 2.5 seconds, then snaps back.
	/// </summary>
	private float maxOffset = 75F;
	private float offsetSpeed = 30F;
	private Color mainColor;
	private Vector2 offsetDirection = Vector2.zero;
	private Vector2 currentPos;
	private Vector2 initialPos;

	private Rect labeTextRect;
	private GUIContent labelContent = new GUIContent();

	private GuiImage tutorialImage;

	private float glowSpeed = 1F;
	private Rect outerGlowRect;
	private Color outerGlowColor;
	private GuiImage outerGlow;
	private bool animateLabelSlide = false;
	private float forceAnimateHeight;

	public MissionTutorialUpDown()
	{ }

	public override void Init(MissionManager manager)
	{
		base.Init(manager);
		isCurrentMission = true;

		// Locking everything first leaves vertical as the only control the player can use in the
		// first two stages.
		PlayerFactory.GetMineHelicopter().ControlAxis.LockAllAxes(true);
		PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAxis(HelicopterControlAxis.AxisLock.VerticalAxis);

		if (Version.IsMobileOs)
		{
			labelContent.text = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.TutorialJoystickAltitudeUp);
			InitThumbTexture();
		}
		else
		{
			labelContent.text = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.TutorialKeyboardAltitudeUp);
			InitGuiTextures();
		}
		MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);

	    GuiManager.Instance.ShowLearningGUIElements(MissionStage);
	}

	public override void OnUpdate()
	{
		if (isCurrentMission)
		{
			if (stage == 0)
			{
				if (GuiManager.Instance.GetAxisY(true) >= AxisTtreshold)
					dirAmount += Time.deltaTime;
				if (dirAmount > TimeTtreshold)
				{
					NextStage();
				}
			}
			else if (stage == 1)
			{
				if (GuiManager.Instance.GetAxisY(true) <= -AxisTtreshold)
					dirAmount += Time.deltaTime;
				if (dirAmount > TimeTtreshold)
				{
					NextStage();
					// Horizontal control is unlocked only now, so the strafe stages can be
					// performed.
					PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAxis(HelicopterControlAxis.AxisLock.HorizontalAxis);
				}
			}
			else if (stage == 2)
			{
				if (GuiManager.Instance.GetAxisX() >= AxisTtreshold)
					dirAmount += Time.deltaTime;
				if (dirAmount > TimeTtreshold)
				{
					NextStage();
				}
			}
			else if (stage == 3)
			{
				if (GuiManager.Instance.GetAxisX() <= -AxisTtreshold)
					dirAmount += Time.deltaTime;
				if (dirAmount > TimeTtreshold)
				{
					NextStage();
				}
			}
			else if (stage == 4)
			{
				// Stage 4 runs once, because isCurrentMission is cleared here.
				PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAllAxes();
				isCurrentMission = false;
				if (Version.IsMobileOs)
				{
					// Mobile created only tutorialImage; PC created both images.
					UnityEngine.Object.Destroy(tutorialImage.gameObject);
				}
				else
				{
					UnityEngine.Object.Destroy(outerGlow.gameObject);
					UnityEngine.Object.Destroy(tutorialImage.gameObject);
				}
				OnMissionStateEnded(new EventArgs());
			}
		}
	}

	public override void OnGUI()
	{
		if (!isCurrentMission)
			return;

		if (Version.IsMobileOs)
		{
			UpdateThumb();
		}
		else
		{
			UpdatePCGUI();
		}

		GUI.Label(labeTextRect, labelContent, MissionDescriptionTutorial.textAreaStyle);
		if (animateLabelSlide)
			animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
	}

	private void InitThumbTexture()
	{
		scale = DeviceMultipliers.SizeMultiplier;
		// Half of the 105-unit element size; at scale 1 the position comes out as (160.5, 152.5).
		var guiOffset = new Vector2(105F * scale / 2, 105F * scale / 2);
		Vector2 position = new Vector2(108F * scale + guiOffset.x, 100F * scale + guiOffset.y);

		GuiManager.Instance.InitGuiElement(out tutorialImage, MissionDescriptionTutorial.InitTutorialImageParams("Textures/ggui movie button inner"));
		MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref tutorialImage, new Vector2(-1, -1));
		tutorialImage.MainTexture.Texture = (Texture2D)Resources.Load("Textures/ggui movie button inner");
		tutorialImage.MainTexture.Scale = new Vector2(scale, scale);
		tutorialImage.MainTexture.Position = position;
		// The same colour seeds mainColor, which UpdateThumb then pulses.
		tutorialImage.MainTexture.TextureColor = mainColor = new Color(1F, 1F, 0.25F, 0.75F);

		currentPos = initialPos = tutorialImage.MainTexture.Position;
		// Matches the first stage, which is altitude up.
		offsetDirection = new Vector2(0, 1);
	}

	private void InitGuiTextures()
	{
		string texturePath = String.Empty;

		texturePath = @"Textures/learning_strafe_alt";				
		GuiManager.Instance.InitGuiElement(out tutorialImage, MissionDescriptionTutorial.InitTutorialImageParams(texturePath));
		MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref tutorialImage, new Vector2(-1, -1));

		outerGlowColor = new Color(1F, 1F, 0.25F, 0.75F);
		texturePath = @"Textures/learning_strafe_alt_glow_scrollup";
		GuiManager.Instance.InitGuiElement(out outerGlow, MissionDescriptionTutorial.InitTutorialImageParams(texturePath, outerGlowColor));
		MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref outerGlow, new Vector2(-1, -1));
	}

	private void UpdateThumb()
	{
		// Red and green swing between about 0.5 and 1 at 0.4 per second, so one dim phase from 1.0
		// takes about 1.25 s.
		mainColor.r += Time.deltaTime*animateColorSpeed*sign;
		mainColor.g += Time.deltaTime*animateColorSpeed*sign;
		if (mainColor.r < 0.5 && sign < 0)
		{
			sign = 1;
		}
		else if (mainColor.r > 1 && sign > 0)
		{
			sign = -1;
		}
		tutorialImage.MainTexture.TextureColor = mainColor;

		currentPos.x += Time.deltaTime * offsetSpeed * offsetDirection.x;
		currentPos.y += Time.deltaTime*offsetSpeed*offsetDirection.y;
		tutorialImage.MainTexture.Position = currentPos;

		// Passing maxOffset on any side snaps the thumb back to its start.
		if (currentPos.y > initialPos.y + maxOffset)
		{
			currentPos = initialPos;
		}
		if (currentPos.y < initialPos.y - maxOffset)
		{
			currentPos = initialPos;
		}
		if (currentPos.x > initialPos.x + maxOffset)
		{
			currentPos = initialPos;
		}
		if (currentPos.x < initialPos.x - maxOffset)
		{
			currentPos = initialPos;
		}
	}

	/// <summary>
	/// Stage 4 has no branch here; OnUpdate does its cleanup on the next frame.
	/// </summary>
	private void NextStage()
	{
		dirAmount = 0;
		stage++;
		// Restarts the thumb so it follows the new direction from its origin.
		currentPos = initialPos;
		if (stage == 1)
		{
			offsetDirection = new Vector2(0, -1);
			MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
			if (Version.IsMobileOs)
				labelContent.text = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.TutorialJoystickAltitudeDown);
			else
			{
				labelContent.text = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.TutorialKeyboardAltitudeDown);
				outerGlow.SetTexture((Texture2D)Resources.Load(@"Textures/learning_strafe_alt_glow_scrolldown"));
			}
		}
		else if (stage == 2)
		{
			offsetDirection = new Vector2(1, 0);
			MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
			if (Version.IsMobileOs)
				labelContent.text = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.TutorialJoystickStrafeRight);
			else
			{
				labelContent.text = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.TutorialKeyboardStrafeRight);
				outerGlow.SetTexture((Texture2D)Resources.Load(@"Textures/learning_strafe_alt_glow_d"));
			}
		}
		else if (stage == 3)
		{
			offsetDirection = new Vector2(-1, 0);
			MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
			if (Version.IsMobileOs)
				labelContent.text = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.TutorialJoystickStrafeLeft);
			else
			{
				labelContent.text = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.TutorialKeyboardStrafeLeft);
				outerGlow.SetTexture((Texture2D)Resources.Load(@"Textures/learning_strafe_alt_glow_a"));
			}
		}
	}

	private void UpdatePCGUI()
	{
		// Alpha swings between about 0.3 and 1 at 1 per second; it starts at 0.75 with sign -1, so
		// it fades first.
		outerGlowColor.a += Time.deltaTime * sign * glowSpeed;
		if (outerGlowColor.a > 1 && sign > 0)
		{
			sign = -1;
		}
		else if (outerGlowColor.a < 0.3 && sign < 0)
		{
			sign = 1;
		}
		outerGlow.SetTextureColor(outerGlowColor);
	}

}
