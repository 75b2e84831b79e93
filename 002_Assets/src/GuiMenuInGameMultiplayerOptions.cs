/*
 * Draws the in-game multiplayer options screen: an options box drawn by OptionsBoxHelper and the
 * same pause-menu icon row that the chat and statistics screens use, with the extra true argument
 * on the options icon. One slider instance is created once and handed to the options box on every
 * draw, while Update advances that slider and refreshes JoystickAxis, so scroll state is kept
 * between frames.
 */
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

//<summary>
/// Класс отвечает за GUI настроек в игре
/// </summary>
public static class GuiMenuInGameMultiplayerOptions
{
	#region Static fields

	/// <summary>
	/// Created once and reused so scroll state survives between OnGui and Update; OptionsBoxHelper
	/// receives this instance.
	/// </summary>
	private static readonly GuiMenuSlider slider = new GuiMenuSlider();

	#endregion

	#region Main method

	//<summary>
	/// Отрисовывает GUI
	/// </summary>
	public static void OnGui()
	{
		DrawBox();

		DrawIcons();
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public static void Update()
	{
		slider.Update();

		// Joystick axis state is refreshed on each update of this screen, after the slider.
		JoystickAxis.Update();
	}

	#endregion

	#region Support methods

	/// <summary>
	/// Рисует окно настроек
	/// </summary>
	private static void DrawBox()
	{
		OptionsBoxHelper.DrawOptionsBoxInGame(slider);
	}

	/// <summary>
	/// Рисует кнопки
	/// </summary>
	private static void DrawIcons()
	{
		var iconId = 0;
		// Four slots when the chat icon is hidden for a training free-flight mission or by the
		// profile, five otherwise; iconId advances only for drawn icons so the rest close up.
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
			GuiMenuCommon.Draw.DrawIcon(
				CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconChat"],
				LocalizationManager.ToLocalizedString(LocalizationKey.Chat).ToUpper(),
				GuiMenuInGamePause.OnMultiplayerChatClick,
				iconId,
				iconsCount);
			iconId++;
		}


		// The extra true argument is set on this screen's own icon, not on chat or statistics.
		GuiMenuCommon.Draw.DrawIcon(
			CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconOptions"],
			LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(),
			GuiMenuInGamePause.OnMultiplayerOptionsClick,
			iconId,
			iconsCount,
			true);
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

	#endregion
}
