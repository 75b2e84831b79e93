/*
 * Draws the in-game multiplayer chat screen: a scrollable list of chat messages, a text input with
 * a send control, and the row of pause-menu icons. OnGui draws the message box first, then the
 * icons, then reacts to Enter and Escape on non-mobile builds. Update advances the shared
 * description slider, and UpdateChatSendMessageTimer counts down the cooldown that SendMessage
 * starts after each sent message. DrawMessages, passed as the content callback, stores the list
 * height in chatHeight; when that differs from lastChatHeight on a later frame, the list slides to
 * the bottom so new messages come into view. The typed text lives in userMessage between frames
 * and is run through StringHelper.ProcessString with MessageMaxLength both while typing and before
 * sending.
 */
using UnityEngine;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GuiMenu;

public static class GuiMenuInGameMultiplayerChat
{
	#region Const

	/// <summary>
	/// Length limit passed to the input box, the iPhone keyboard and every
	/// StringHelper.ProcessString call on the typed text.
	/// </summary>
	private const int MessageMaxLength = 50;

	#endregion

	#region Static fields

	/// <summary>
	/// Total height of the drawn message list in unscaled units, written at the end of
	/// DrawMessages.
	/// </summary>
	private static int chatHeight;
	/// <summary>
	/// Height at which the list was last slid to the bottom; a mismatch with chatHeight means the
	/// list changed since then.
	/// </summary>
	private static int lastChatHeight;

	/// <summary>
	/// Seconds left before another message may be sent; any value &lt;= 0 counts as ready for
	/// sending and for enabling the send button.
	/// </summary>
	private static float timeLeftToSendMessage;
	/// <summary>
	/// Draft text kept across frames; cleared after a successful send or on Escape.
	/// </summary>
	private static string userMessage = string.Empty;

	#endregion

	#region Main method

	/// <summary>
	/// Awake this instance.
	/// </summary>
	public static void Awake()
	{
		// Opening the chat drops any leftover cooldown so a message can be sent at once, then
		// shows the keyboard and jumps to the newest messages.
		timeLeftToSendMessage = 0;
		IphoneKeyboardHelper.ShowKeyboard();

		SlideToTheBottom();
	}

	/// <summary>
	/// Hides the keyboard.
	/// </summary>
	public static void HideKeyboard()
	{
		IphoneKeyboardHelper.HideKeyboard();
	}

	/// <summary>
	/// Draw this instance.
	/// </summary>
	public static void OnGui()
	{
		DrawBox();

		DrawIcons();

		HandlePcKeyboardEvents();
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public static void Update()
	{
		// The chat has no slider of its own and scrolls through the common description slider,
		// unlike the other in-game screens.
		GuiMenuCommon.Draw.UpdateDescriptionSlider();
	}

	/// <summary>
	/// Updates the chat send message timer.
	/// </summary>
	public static void UpdateChatSendMessageTimer()
	{
		// The countdown stops at its first step at or below zero instead of decreasing without
		// end.
		if (timeLeftToSendMessage > 0)
		{
			timeLeftToSendMessage -= Time.deltaTime;
		}
	}

	#endregion

	#region Supprots

	/// <summary>
	/// Checks the iphone keyboard.
	/// </summary>
	private static void CheckIphoneKeyboard()
	{
		var hint = LocalizationManager.ToLocalizedString(LocalizationKey.KeyboardHintMessage);
		// The draft is passed by ref so the keyboard edits userMessage directly; a true result
		// sends it as the send button would.
		if (IphoneKeyboardHelper.DrawIphoneKeyboard(ref userMessage, hint, MessageMaxLength, false))
		{
			SendMessage(null);
		}
	}

	/// <summary>
	/// Draws the box.
	/// </summary>
	private static void DrawBox()
	{
		DrawChatBox();
	}

	/// <summary>
	/// Draws the chat box.
	/// </summary>
	private static void DrawChatBox()
	{
		// Heights are compared before drawing, so a height raised during this frame's draw
		// triggers the scroll on the next frame.
		var needToScrollChat = false;
		if (lastChatHeight != chatHeight)
		{
			needToScrollChat = true;
		}

		var chatName = LocalizationManager.ToLocalizedString(LocalizationKey.Chat);

		GuiMenuCommon.Draw.DrawMainWindowSmall(chatName);

		var left = Irrelevant.Assets.Scripts.GuiMenu.Consts.MainWindowSmallLeft;

		const int top = 89;

		// With no messages the list is not drawn, chatHeight keeps its last value and no new
		// scroll is triggered.
		if (GameContent.Instance.ChatMessages.Count > 0)
		{
			// The height measured on an earlier frame is given as the content height, with
			// DrawMessages supplying the rows.
			GuiMenuCommon.Draw.DrawDescriptionAtSpecifiedPosition(
				null,
				left,
				top,
				true,
				true,
				DrawMessages,
				chatHeight,
				0,
				235,
				false);
		}

		if (needToScrollChat)
		{
			ScrollChat();
		}

		DrawInput();
	}

	/// <summary>
	/// Draws the icons.
	/// </summary>
	private static void DrawIcons()
	{
		// Icons are placed by index out of iconsCount; with the chat icon hidden for a training
		// free-flight mission or by the profile there are four slots, and iconId only advances for
		// icons actually drawn, so the rest close up.
		var iconId = 0;
		var iconsCount = PlayerFactory.IsTrainingFreeFlyMission
		                 || Profile.ProfileData.HideChat
			? 4
			: 5;

		GuiMenuCommon.Draw.DrawIcon(
			CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"],
			LocalizationManager.ToLocalizedString(LocalizationKey.Resume).ToUpper(),
			GuiMenuInGamePause.OnMultiplayerResumeClick,
			iconId,
			iconsCount);
		iconId++;

		if (!PlayerFactory.IsTrainingFreeFlyMission
		    && !Profile.ProfileData.HideChat)
		{
			// The extra true argument is set on this screen's own icon; the options and statistics
			// screens set it on theirs instead.
			GuiMenuCommon.Draw.DrawIcon(
				CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconChat"],
				LocalizationManager.ToLocalizedString(LocalizationKey.Chat).ToUpper(),
				GuiMenuInGamePause.OnMultiplayerChatClick,
				iconId,
				iconsCount,
				true);
			iconId++;
		}


		GuiMenuCommon.Draw.DrawIcon(
			CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconOptions"],
			LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(),
			GuiMenuInGamePause.OnMultiplayerOptionsClick,
			iconId,
			iconsCount);
		iconId++;

		GuiMenuCommon.Draw.DrawIcon(
			CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconStatistics"],
			LocalizationManager.ToLocalizedString(LocalizationKey.Statistics).ToUpper(),
			GuiMenuInGamePause.OnMultiplayerStatisticsClick,
			iconId,
			iconsCount);
		iconId++;

		GuiMenuCommon.Draw.DrawIcon(
			CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"],
			LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(),
			GuiMenuInGamePause.OnMultiplayerMainMenuClick,
			iconId,
			iconsCount);
	}

	/// <summary>
	/// Draws the input.
	/// </summary>
	private static void DrawInput()
	{
		// The box returns the edited text; ShowChatKeyBoard and SendMessage go in as callbacks,
		// together with the cooldown and length limit.
		userMessage = GuiMenuCommon.Draw.DrawMessageInputBox(ShowChatKeyBoard, SendMessage, null,
			userMessage, 0, 0,
			Irrelevant.Assets.Scripts.GuiMenu.Consts.ProfileScrollLeft + 15, 400, 1f, timeLeftToSendMessage, MessageMaxLength);

		// Reprocessed on every draw with false; SendMessage applies the same helper with true
		// before sending.
		userMessage = StringHelper.ProcessString(userMessage, false, MessageMaxLength);

		// Only non-mobile builds get a separate send button; mobile input goes through
		// CheckIphoneKeyboard.
		if (!Version.IsMobileOs)
		{
			// During the cooldown the remaining seconds are rounded up and appended, so 2.1 s left
			// gives the send text followed by " 3"; at zero only the send text is shown.
			var sendText = string.Format("{0}{1}",
				LocalizationManager.ToLocalizedString(LocalizationKey.Send),
				timeLeftToSendMessage > 0
					? string.Format(" {0}", Mathf.CeilToInt(timeLeftToSendMessage))
					: string.Empty);

			// The button is passed as enabled only once the cooldown has run out.
			GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(
				SendMessage,
				null,
				sendText,
				Irrelevant.Assets.Scripts.GuiMenu.Consts.MainWindowSmallLeft,
				59,
				Irrelevant.Assets.Scripts.GuiMenu.Consts.MainWindowSmallLeftNotScaleFrom,
				Irrelevant.Assets.Scripts.GuiMenu.Consts.MainWindowSmallTopNotScaleFrom,
				Irrelevant.Assets.Scripts.GuiMenu.Consts.MainWindowSmallRightButtonLeftOffset,
				Irrelevant.Assets.Scripts.GuiMenu.Consts.MainWindowSmallRightButtonTopOffset,
				TextAnchor.UpperCenter,
				timeLeftToSendMessage <= 0, false, false, false);
		}

		CheckIphoneKeyboard();
	}

	/// <summary>
	/// Draws the messages.
	/// </summary>
	private static void DrawMessages()
	{
		// Rows are stacked from 10 units down; the running top ends as the content height.
		var top = 10;

		const int left = 10;

		var style = StyleHelper.LabelStyle;

		for (var i = 0; i < GameContent.Instance.ChatMessages.Count; i++)
		{
			var message = GameContent.Instance.ChatMessages[i].Message;

			var userId = GameContent.Instance.ChatMessages[i].UserId;

			// User ids -1 and 0 get near-white text; any other id gets its player colour.
			style.normal.textColor = (userId == -1 || userId == 0 ? ColorHelper.AlmostWhiteColor : GuiColorManager.GetColorById(userId));

			const int width = 690 - left;

			// Measured at the device-scaled width, then divided back so top stays unscaled: with a
			// multiplier of 2, a 60 px row moves top by 30.
			int height = (int)(style.CalcHeight(StyleHelper.GuiContent(message), width * DeviceMultipliers.SizeMultiplier) / DeviceMultipliers.SizeMultiplier);

			// The rect height is fixed at 1000; spacing between rows comes only from the measured
			// height.
			var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, 1000);

			LabelHelper.GuiLabel(rect, message, style);

			top += height;
		}

		// For example, two rows of height 20 give 10 + 20 + 20 = 50.
		chatHeight = top;
	}

	/// <summary>
	/// Handles the key board events.
	/// </summary>
	private static void HandlePcKeyboardEvents()
	{
		// The key code of the current GUI event is checked each time OnGui runs; SendMessage's
		// empty check and cooldown keep a repeated Enter event from sending twice.
		if (!Version.IsMobileOs)
		{
			// ENTER
			if (Event.current.keyCode == KeyCode.Return || Event.current.keyCode == KeyCode.KeypadEnter)
			{
				SendMessage(null);
			}

			// ESC
			if (Event.current.keyCode == KeyCode.Escape)
			{
				// Escape throws away the draft without sending.
				userMessage = string.Empty;
			}
		}
	}

	/// <summary>
	/// Scrolls the chat.
	/// </summary>
	private static void ScrollChat()
	{
		SlideToTheBottom();

		// Storing the new height stops the slide from repeating every frame; only a further height
		// change slides again.
		lastChatHeight = chatHeight;
	}

	/// <summary>
	/// Sends the chat.
	/// </summary>
	/// <param name="objects"></param>
	private static void SendMessage(object[] objects)
	{
		// Processed before the checks, so if the helper returns an empty string nothing is sent.
		userMessage = StringHelper.ProcessString(userMessage, true, MessageMaxLength);

		// Empty text or a running cooldown ignores the request and keeps the draft.
		if (!string.IsNullOrEmpty(userMessage)
		    && timeLeftToSendMessage <= 0)
		{
			// Only the typed part goes through DirtyWordService; the pilot name is prefixed as
			// "Name: text".
			var message = string.Format("{0}: {1}",
				Profile.Pilot.Name,
				DirtyWordService.ReplaceDirtyWords(userMessage));

			PlayerFactory.SendChatMessage(message);

			// Starts a 3-second cooldown before the next send.
			timeLeftToSendMessage = 3f;

			userMessage = string.Empty;
		}
	}

	/// <summary>
	/// Input-box callback; the argument array is ignored and the keyboard is shown again.
	/// </summary>
	private static void ShowChatKeyBoard(object[] objects)
	{
		IphoneKeyboardHelper.ShowKeyboard();
	}

	/// <summary>
	/// Slides the to the bottom.
	/// </summary>
	private static void SlideToTheBottom()
	{
		GuiMenuCommon.Draw.SlideDescriptionSliderToTheBottom();
	}

	#endregion
}
