/*
 * Draws the in-game multiplayer statistics screen: a scrollable table of players built from the
 * current rating table, then the same pause-menu icon row as the chat and options screens, with
 * the extra true argument on the statistics icon. Update advances the screen's own slider, which
 * keeps its scroll state between frames. Rows come from GameContent's PlayersRating in the order
 * GetRatingTable returns them. A row is drawn only if its key still resolves to a helicopter
 * through PlayerFactory, and its name, rank, colour and model are read from that helicopter, while
 * hit and death counts come from the rating.
 */
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.World.Players;

public static class GuiMenuInGameMultiplayerStatistics
{
	#region Static fields

	/// <summary>
	/// Created once and reused, so scroll state survives between OnGui and Update.
	/// </summary>
	private static readonly GuiMenuSlider slider = new GuiMenuSlider();

	#endregion

	#region Main methods

	/// <summary>
	/// Called from OnGUI event.
	/// </summary>
	public static void OnGui()
	{
		DrawListOfPlayers();

		DrawIcons();
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public static void Update()
	{
		slider.Update();
	}

	#endregion

	#region Supports methods

	/// <summary>
	/// Draws the icons.
	/// </summary>
	private static void DrawIcons()
	{
		var iconId = 0;
		// Four slots when the chat icon is hidden for a training free-flight mission or by the
		// profile, five otherwise; iconId advances only for drawn icons.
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
			iconsCount,
			true);
		iconId++;

		GuiMenuCommon.Draw.DrawIcon(
			CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"],
			LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(),
			GuiMenuInGamePause.OnMultiplayerMainMenuClick,
			iconId,
			iconsCount);
	}

	/// <summary>
	/// Draws the list of players.
	/// </summary>
	private static void DrawListOfPlayers()
	{
		// Nothing is drawn when there is no rating source or it returns no table.
		if (GameContent.Instance.PlayersRating != null)
		{
			Team team;
			var ratings = GameContent.Instance.PlayersRating.GetRatingTable(out team);

			if (ratings != null)
			{
				const int topOffset = 9;
				// Computed from one small row per rating minus 9, e.g. 10 ratings at a row height
				// of 40 give 391; passed to BeginSlider right after outerInnerWidth.
				var innerWidth = Consts.StatisticsItemSmallHeight * ratings.Count
					- topOffset;

				const int outerInnerWidth = 730;

				var outerLeft = Consts.MainWindowSmallLeft;
				// The visible area fits six rows.
				var outerHeight = Consts.StatisticsItemSmallHeight * 6 - topOffset;
				const int bannerHeight = 56;
				var outerTop = bannerHeight + 15;
				var top = Consts.MainWindowSmallTopNotScaleFrom;

				slider.BeginSlider(
					outerLeft,
					outerTop,
					outerInnerWidth,
					outerHeight,
					Consts.MainWindowSmallLeftNotScaleFrom,
					top,
					0,
					0,
					outerInnerWidth,
					innerWidth,
					GuiMenuSliderType.Vertical);

				// Rows must be drawn between BeginSlider and EndSlider; the scroll bar then goes
				// right of the list width.
				DrawListOnSlider(ratings);

				slider.EndSlider();

				slider.DrawVerticalScrollBar(
					outerLeft + outerInnerWidth,
					outerTop,
					outerHeight,
					Consts.MainWindowSmallLeftNotScaleFrom,
					top);
			}
		}
	}


	/// <summary>
	/// Draws the list on slider.
	/// </summary>
	private static void DrawListOnSlider(List<KeyValuePair<int, RatingRecord>> ratings)
	{
		// position and top advance only for drawn rows, so a rating whose helicopter is gone
		// leaves no gap and places stay consecutive.
		var position = 0;
		var top = 0;
		foreach (var item in ratings)
		{
			var helicopter = PlayerFactory.GetHelicopter(item.Key);

			if (helicopter != null)
			{
				var rating = item.Value;
				// Passed with false as the second argument, so every row here uses the small
				// layout; money and experience are 0 and there is no rank text.
				var isMine = PlayerFactory.IsMineHelicopter(helicopter.UserId);

				GuiMenuCommon.Draw.DrawStatisticsItem(
						isMine,
						false,
						top,
						(position + 1).ToString(),
						helicopter.Rank,
						helicopter.UserName,
						helicopter.UserId == -1
							? ColorHelper.AlmostWhiteColor
							: GuiColorManager.GetColorById(helicopter.UserId),
						0,
						0,
						rating.HitCount,
						rating.DeathCount,
						null,
						null,
						false,
						helicopter.HelicopterModelType);

				top += Consts.StatisticsItemSmallHeight;
				position++;
			}
		}
	}

	#endregion
}
