/*
 * Walks the player through swipe gestures in a fixed order: left, right, up, down, then a combined
 * gesture confirmed with a Next button. Init subscribes four slide handlers on GuiManager, and
 * each handler advances only when the flags set by earlier steps are present. Every swipe refills
 * the helicopter's energy, whether or not it advances the lesson. OnGUI draws the sliding prompt
 * and moves a finger image each GUI pass. OnUpdate ends the state once the Next button has set
 * isEnough.
 */
using System;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

public class MissionTutorialMotionGesture : MissionStateBase
{
	private const int MissionStage = 3;

	private bool doneUpGesture;
	private bool doneLeftGesture;
	private bool doneRightGesture;
	/// <summary>
	/// Set only by the Next button in the combined step; OnUpdate reads it and tears the state
	/// down.
	/// </summary>
	private bool isEnough;
	/// <summary>
	/// Switches AnimateFinger to its two-leg path and enables the Next button.
	/// </summary>
	private bool isCombineNow;
	private bool isCurrentMission;

	private Rect labeTextRect;
	private bool animateLabelSlide = false;
	private float forceAnimateHeight;

	private Vector2 initialTexturePosition;
	private Vector2 animateTexturePosition;

	/// <summary>
	/// Base speed in GUI units per second; the finger slows as it travels and is reset to this
	/// value at each restart.
	/// </summary>
	private const float initialFingerAnimationSpeed = 100F;
	private float animationSpeed = initialFingerAnimationSpeed;
	private GuiImage fingerImage;
	private Vector2 animateDirection;
	private GUIContent labelContent = new GUIContent();
	/// <summary>
	/// Seconds left before the next combined-gesture pass; a pass runs only once this drops below
	/// zero.
	/// </summary>
	private float combineGestureShowDelay;

	public MissionTutorialMotionGesture()
	{ }

	public override void Init(MissionManager manager)
	{
		base.Init(manager);

		labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureLeft);
		
		// Resets the label rect and slide flag so the new prompt slides in.
		MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);

		isCurrentMission = true;
		GuiManager.Instance.AddSlideEvent(GuiManager.SlideDirection.Down, OnSlideDown);
		GuiManager.Instance.AddSlideEvent(GuiManager.SlideDirection.Up, OnSlideUp);
		GuiManager.Instance.AddSlideEvent(GuiManager.SlideDirection.Left, OnSlideLeft);
		GuiManager.Instance.AddSlideEvent(GuiManager.SlideDirection.Right, OnSlideRight);

		GuiManager.Instance.ShowLearningGUIElements(MissionStage);

		var fingerParams = new GuiElementInitParameters
		{
			TexturePath = @"Textures/learning_motiongesture_finger",
			TextuteColor = Color.white,
			Position = new Vector2(0, -50),
			Align = new Vector2(0.5F, 0.5F)
		};
		GuiManager.Instance.InitGuiElement(out fingerImage, fingerParams);		
		// animateTexturePosition is the moving copy; initialTexturePosition is the point every
		// loop restarts from.
		animateTexturePosition = initialTexturePosition = fingerImage.MainTexture.Position;
		animateDirection = new Vector2(-1, 0);
	}

	public override void OnUpdate()
	{
		if (!isCurrentMission)
			return;

		if (isEnough)
		{
			// Cleared before the end event, so later frames cannot raise it again.
			isCurrentMission = false;
			if (fingerImage != null)
				UnityEngine.Object.Destroy(fingerImage.gameObject);
			OnMissionStateEnded(new EventArgs());
		}
	}

	public override void OnGUI()
	{

		if (!isCurrentMission)
			return;
		
		GUI.Label(labeTextRect, labelContent, MissionDescriptionTutorial.textAreaStyle);
		if (animateLabelSlide)
			animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);

		// The Next button appears only once the combined prompt has finished sliding in.
		if (isCombineNow && !animateLabelSlide)
		{
			if (MissionDescriptionTutorial.ButtonNext())
				isEnough = true;
		}	

		AnimateFinger();
	}



	private void AnimateFinger()
	{
		if (!isCombineNow)
		{
			animateTexturePosition.x += Time.deltaTime*animateDirection.x*animationSpeed;
			animateTexturePosition.y += Time.deltaTime*animateDirection.y*animationSpeed;
			fingerImage.MainTexture.Position = animateTexturePosition;
			// The finger snaps back after drifting more than 200 units on either axis.
			if (Math.Abs(animateTexturePosition.x - initialTexturePosition.x) > 200 ||
				Math.Abs(animateTexturePosition.y - initialTexturePosition.y) > 200)
			{
				animateTexturePosition = initialTexturePosition;
				animationSpeed = initialFingerAnimationSpeed;
			}
			// Distance covered along the active axis; the outer Abs keeps it positive for negative
			// directions such as (0, -1).
			var currentDist = Math.Abs(Math.Abs(animateTexturePosition.x - initialTexturePosition.x) * animateDirection.x +
									   Math.Abs(animateTexturePosition.y - initialTexturePosition.y) * animateDirection.y);
			// Speed eases from 1.3 to 0.3 times the base over 200 units, e.g. at 100 units it is
			// 100 * (1.3 - 0.5) = 80.
			animationSpeed = initialFingerAnimationSpeed * (1.3F - currentDist/200F);
		}
		else
		{
			if (combineGestureShowDelay < 0)
			{
				if (!fingerImage.Visible)
					fingerImage.Visible = true;
				// The path has two legs: x moves first at constant speed, and after 120 units y
				// moves with easing, e.g. 80 at 60 units.
				if (Math.Abs(animateTexturePosition.x - initialTexturePosition.x) > 120)
				{
					animateTexturePosition.y += Time.deltaTime * animateDirection.y * animationSpeed;
					var currentDist = Math.Abs(animateTexturePosition.y - initialTexturePosition.y);
					animationSpeed = initialFingerAnimationSpeed * (1.3F - currentDist / 120F);
					if (currentDist > 120)
					{
						animateTexturePosition = initialTexturePosition;
						// Each finished pass flips between (-1, -1) and (1, 1), hides the finger
						// and waits 5 seconds.
						animateDirection *= -1;
						animationSpeed = initialFingerAnimationSpeed;
						combineGestureShowDelay = 5;
						fingerImage.Visible = false;
					}
				}
				else
					animateTexturePosition.x += Time.deltaTime * animateDirection.x * animationSpeed;						
				fingerImage.MainTexture.Position = animateTexturePosition;
			}
			else
				combineGestureShowDelay -= Time.deltaTime;
		}
	}

	private void OnSlideDown(object sender, EventArgs e)
	{
		// Down ends the single-axis steps only after up, right and left; it then unsubscribes
		// itself and starts the combined step.
		if (doneUpGesture && doneRightGesture && doneLeftGesture)
		{
			GuiManager.Instance.RemoveSlideEvent(GuiManager.SlideDirection.Down, OnSlideDown);
			MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
			labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureCombine);
			isCombineNow = true;
			animateDirection = new Vector2(-1, -1);
			animateTexturePosition = initialTexturePosition;
			animationSpeed = initialFingerAnimationSpeed;
		}

        Helicopter mine = PlayerFactory.GetMineHelicopter();
		mine.HelicopterInfo.Energy = mine.HelicopterInfo.MaxEnergy;
	}

	private void OnSlideUp(object sender, EventArgs e)
	{
		// Up counts only after both horizontal swipes.
		if (doneRightGesture && doneLeftGesture)
		{
			doneUpGesture = true;
			GuiManager.Instance.RemoveSlideEvent(GuiManager.SlideDirection.Up, OnSlideUp);
			MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
			labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureDown);
			animateDirection = new Vector2(0, -1);
			animateTexturePosition = initialTexturePosition;
		}
        Helicopter mine = PlayerFactory.GetMineHelicopter();
		mine.HelicopterInfo.Energy = mine.HelicopterInfo.MaxEnergy;
	}

	private void OnSlideRight(object sender, EventArgs e)
	{
		// The flag is set even before left is done, so that later right swipes still advance the
		// lesson once left has been done.
		doneRightGesture = true;

		if (doneLeftGesture)
		{
			GuiManager.Instance.RemoveSlideEvent(GuiManager.SlideDirection.Right, OnSlideRight);
			MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
			labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureUp);
			animateDirection = new Vector2(0, 1);
			animateTexturePosition = initialTexturePosition;
		}
        Helicopter mine = PlayerFactory.GetMineHelicopter();
		mine.HelicopterInfo.Energy = mine.HelicopterInfo.MaxEnergy;
	}

	private void OnSlideLeft(object sender, EventArgs e)
	{
		doneLeftGesture = true;

		// Left has no prerequisite and unsubscribes itself after the first swipe.
		GuiManager.Instance.RemoveSlideEvent(GuiManager.SlideDirection.Left, OnSlideLeft);
		MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
		labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureRight);
		animateDirection = new Vector2(1, 0);
		animateTexturePosition = initialTexturePosition;
        Helicopter mine = PlayerFactory.GetMineHelicopter();
        mine.HelicopterInfo.Energy = mine.HelicopterInfo.MaxEnergy;
	}

}
