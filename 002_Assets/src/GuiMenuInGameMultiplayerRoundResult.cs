/*
 * Shows the multiplayer end-of-round screen: first any pending rewards, then a scrollable table of
 * round results with buttons to play again, repair and play, or return to the menu. Initialize
 * must run before drawing, since it stores the result table, finds the entry of the local
 * helicopter, copies and clears the pending rewards, and prepares the next level load. OnGui shows
 * the reward presenter until HideRewards clears needToShowRewards, then draws the table and icons;
 * Update advances the one slider used by both views. The local player's row is drawn taller, with
 * the current rank and experience text or a new-rank notice, and also sets the good-game flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.Rewards;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.World.Players;

public static class GuiMenuInGameMultiplayerRoundResult
{
	#region Static fields

	#region Data

	/// <summary>
	/// User id of the local helicopter among the results, or -1 if none is found; reset on every
	/// Initialize.
	/// </summary>
	private static int mineUserId = -1;
	private static bool needToShowRewards;
	/// <summary>
	/// Copy of the rewards to present, kept after RewardHelper's own list is cleared.
	/// </summary>
	private static List<RewardBase> rewards = new List<RewardBase>();
	/// <summary>
	/// Keys are compared with mineUserId; rows are drawn and numbered in the dictionary's
	/// enumeration order.
	/// </summary>
	private static Dictionary<int, RoundResult> roundResults = new Dictionary<int, RoundResult>();

	#endregion

	private static readonly GuiMenuSlider slider = new GuiMenuSlider();

	#endregion

	#region Properties

	/// <summary>
	/// When true, the screen offers only the main-menu button.
	/// </summary>
	public static bool IsUserCustomServer { get; private set; }

	#endregion

	#region Methods of loading

	public static void Awake()
	{
	}

	/// <summary>
	/// Initializes the specified result.
	/// </summary>
	/// <param name="result">Result.</param>
	/// <param name="isUserCustomServer">Is user custom server.</param>
	public static void Initialize(Dictionary<int, RoundResult> result, bool isUserCustomServer)
	{
		IsUserCustomServer = isUserCustomServer;

		// The profile is written to PlayerPrefs at once, then switched out of on-demand-only
		// syncing.
		GuiMenuInGameMultiplayerChat.HideKeyboard();
		Profile.SynchronizeWithPlayerPrefsImmediately();

		Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;
		roundResults = result;

		mineUserId = -1;

		// Helicopters that no longer exist are skipped; if none is the local one, mineUserId stays
		// -1.
		foreach (var item in result)
		{
			var helicopter = PlayerFactory.GetHelicopter(item.Key);

			if (helicopter != null && helicopter.IsMine)
			{
				// Stores the helicopter's UserId, which DrawResultListOnSlider compares with the
				// dictionary keys.
				mineUserId = helicopter.UserId;
			}
		}

		// Copied before ClearRewardsToShow so the list shown here holds the rewards; a non-empty
		// copy makes OnGui start with the reward view.
		rewards = new List<RewardBase>(RewardHelper.RewardsToShow);
		needToShowRewards = rewards.Count > 0;
		RewardHelper.ClearRewardsToShow();

		// Prepares the loading screen to load the current map again, with no description.
		GuiMenuLoadingLevel.LevelToLoad = GameContent.Instance.Map;
		GuiMenuLoadingLevel.Description = null;
	}

	#endregion

	#region Ongui

	/// <summary>
	/// Called from OnGUI event.
	/// </summary>
	public static void OnGui()
	{
		GuiMenuCommon.Draw.DrawBorderLine(true);

		GuiMenuCommon.Draw.DrawNavigationLine();

		GuiMenuCommon.Draw.DrawZebra();

		if (needToShowRewards)
		{
			GuiMenuCommon.Draw.DrawPresentReward(rewards, HideRewards, slider);
		}
		else
		{
			DrawRoundResults();

			DrawIcons();
		}
	}

	#endregion

	#region Update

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
		// Repair-and-play appears only if the helicopter needs repair and the pilot can pay: a
		// cost of 500 with 400 money hides it.
		var needToRepair = Profile.Pilot.Helicopter.NeedToRepair;
		var enoughMoneyForRepair = (MoneyHelper.GetCostOfRepair()
		                            <= Profile.Pilot.Money);
		var showRepairAndPlayButton = (needToRepair && enoughMoneyForRepair);
		// A custom server shows only the menu icon; otherwise two icons, or three with
		// repair-and-play.
		var iconsCount = IsUserCustomServer
			? 1
			: (showRepairAndPlayButton ? 3 : 2);

		if (!IsUserCustomServer)
		{
			GuiMenuCommon.Draw.DrawIcon(
				CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"],
				LocalizationManager.ToLocalizedString(LocalizationKey.PlayAgain).ToUpper(),
				OnResumeClick,
				iconId,
				iconsCount);
			iconId++;

			if (showRepairAndPlayButton)
			{
				GuiMenuCommon.Draw.DrawIcon(
					CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconRepairAndPlayAgain"],
					LocalizationManager.ToLocalizedString(LocalizationKey.RepairAndPlay).ToUpper(),
					OnRepairAndPlayAgainClick,
					iconId,
					iconsCount);
				iconId++;
			}
		}

		GuiMenuCommon.Draw.DrawIcon(
			CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"],
			LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(),
			OnMenuClick,
			iconId,
			iconsCount);
	}

	/// <summary>
	/// Draws the player statistics.
	/// </summary>
	private static void DrawResultListOnSlider()
	{
		// position gives the 1-based place shown for each row; top stacks rows, adding the big
		// height for the local row and the small one for others.
		var position = 0;
		var top = 0;
		foreach (var roundResult in roundResults)
		{
			var result = roundResult.Value;

			bool isMine;

			var rank = result.Rank;
			var height = Consts.StatisticsItemSmallHeight;

			string nextRankTop = null;
			string nextRankBottom = null;
			var needToShowStarAfterRank = false;

			if (roundResult.Key == mineUserId)
			{
				// Passes the 1-based place and player count for the good-game check.
				SetGoodGame(position + 1, roundResults.Count);

				isMine = true;
				// The local row shows the profile's current rank instead of the one in the result.
				rank = Profile.Pilot.Rank;
				height = Consts.StatisticsItemBigHeight;

				nextRankTop = GuiMenuCommon.Draw.GetExperienceStringLeftPart();
				nextRankBottom = GuiMenuCommon.Draw.GetExperienceStringRightPart();

				// If the rank changed, the experience text is replaced by a new-rank notice and
				// "new rank name, +gold", the gold looked up for the profile's current rank.
				if (CommonGameObject.Instance.OldRank != CommonGameObject.Instance.NewRank)
				{
					needToShowStarAfterRank = true;

					var goldReward = RankHelper.GetGoldRewardForRank(rank);

					nextRankTop = string.Concat(
						LocalizationManager.ToLocalizedString(LocalizationKey.NewRankAchieved),
						":");

					nextRankBottom = string.Concat(RankHelper.GetRankString(
						CommonGameObject.Instance.NewRank), string.Format(", +{0}", goldReward));
				}
			}
			else
			{
				isMine = false;
			}

			// Experience is cast to int, so any fractional part is dropped.
			GuiMenuCommon.Draw.DrawStatisticsItem(
				isMine,
				isMine,
				top,
				(position + 1).ToString(),
				rank,
				result.UserName,
				result.UserColor,
				result.Money,
				(int)result.Experience,
				result.HitCount, result.DeathCount,
				nextRankTop, nextRankBottom,
				needToShowStarAfterRank,
				result.HelicopterModel);

			top += height;
			position++;
		}
	}

	/// <summary>
	/// Draws the round results.
	/// </summary>
	private static void DrawRoundResults()
	{
		if (roundResults != null)
		{
			const int topOffset = 9;

			// Content height assumes one big row and the rest small, minus 9: with row heights 40
			// and 80 and five players, 40 * 4 + 80 - 9 = 231.
			var commonHeight = Consts.StatisticsItemSmallHeight *
				(roundResults.Count - 1) + Consts.StatisticsItemBigHeight -
				topOffset;

			const int innerWidth = 730;

			var outerLeft = Consts.MainWindowSmallLeft;
			// The visible area fits three small rows and one big row.
			var outerHeight = Consts.StatisticsItemSmallHeight*3 +
				Consts.StatisticsItemBigHeight - topOffset;
			const int bannerHeight = 56;
			var outerTop = bannerHeight - 15;
			var top = Consts.MainWindowSmallTopNotScaleFrom;

			// DrawResultListOnSlider runs between BeginSlider and EndSlider, and the scroll bar is
			// placed right of the inner width.
			slider.BeginSlider(
				outerLeft,
				outerTop,
				innerWidth,
				outerHeight,
				Consts.MainWindowSmallLeftNotScaleFrom,
				top,
				0,
				0,
				innerWidth, commonHeight, GuiMenuSliderType.Vertical);

			DrawResultListOnSlider();

			slider.EndSlider();

			slider.DrawVerticalScrollBar(
				outerLeft + innerWidth,
				outerTop,
				outerHeight,
				Consts.MainWindowSmallLeftNotScaleFrom,
				top);
		}
	}

	/// <summary>
	/// Hides the rewards.
	/// </summary>
	private static void HideRewards()
	{
		needToShowRewards = false;
	}

	/// <summary>
	/// Ons the menu click.
	/// </summary>
	private static void OnMenuClick()
	{
		PlayerFactory.GoToMenu();
	}

	/// <summary>
	/// Ons the repair and play again click.
	/// </summary>
	private static void OnRepairAndPlayAgainClick()
	{
		// Repairs first, then follows the same path as play again.
		Profile.Pilot.Helicopter.Repair();

		OnResumeClick();
	}

	/// <summary>
	/// Лоадит игровой левел и начинает играть еще раз
	/// </summary>
	private static void OnResumeClick()
	{
		CommonGameObject.Instance.ActivateGui();

		// Game data is cleared before loading; training missions reload from the stored mission
		// description, others rejoin through NetworkManager.
		GameContent.ClearGameData();

		if (PlayerFactory.IsTrainingFreeFlyMission)
		{
			PlayerFactory.LoadTraining(PlayerFactory.MissionDescription);
		}
		else
		{
			NetworkManager.JoinGame(true);
		}
	}

	/// <summary>
	/// Sets the good game.
	/// </summary>
	/// <param name="position">Position.</param>
	/// <param name="numberOfPlayers">Number of players.</param>
	private static void SetGoodGame(int position, int numberOfPlayers)
	{
		// Needs at least four players and a place no worse than second from last: with 4 players
		// places 1 to 2 qualify, with 5 players 1 to 3. The flag is only ever set to true here.
		if (numberOfPlayers >= 4
		    && position <= numberOfPlayers - 2)
		{
			CommonGameObject.Instance.HasPlayedGoodGame = true;
		}
	}

	#endregion
}
