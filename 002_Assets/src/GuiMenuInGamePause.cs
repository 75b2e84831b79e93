using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The pages shown over a running game: the pause pages (statistics, chat, options) opened by the
/// HUD's menu button, the round result, the wait for the next round and the won mission; the game
/// is paused and its GUI hidden while one shows. Alerts are drawn here in game.
/// </summary>
public static class GuiMenuInGamePause
{
    private static GuiMenuInGamePauseDialog? dialog;
    private static bool wasPauseMenuPressed;

    /// <summary>
    /// Shows a page, or switches to it; the game's GUI is hidden.
    /// </summary>
    public static void Show(GuiMenuInGamePauseDialog pauseDialog)
    {
        if (dialog == GuiMenuInGamePauseDialog.MultiplayerPauseChat)
        {
            GuiMenuInGameMultiplayerChat.HideKeyboard();
        }

        dialog = pauseDialog;
        SetGameGuiActive(false);
        if (pauseDialog == GuiMenuInGamePauseDialog.MultiplayerPauseChat)
        {
            GuiMenuInGameMultiplayerChat.Awake();
        }
        else if (pauseDialog == GuiMenuInGamePauseDialog.MultiplayerPauseRoundResult)
        {
            GuiMenuInGameMultiplayerRoundResult.Awake();
        }
    }

    /// <summary>
    /// Closes the page shown and brings the game's GUI back.
    /// </summary>
    public static void Hide()
    {
        if (dialog == GuiMenuInGamePauseDialog.MultiplayerPauseChat)
        {
            GuiMenuInGameMultiplayerChat.HideKeyboard();
        }

        dialog = null;
        SetGameGuiActive(true);
    }

    public static void OnMultiplayerChatClick()
    {
        Show(GuiMenuInGamePauseDialog.MultiplayerPauseChat);
    }

    public static void OnMultiplayerMainMenuClick()
    {
        PlayerFactory.GoToMenu();
    }

    public static void OnMultiplayerOptionsClick()
    {
        Show(GuiMenuInGamePauseDialog.MultiplayerPauseOptions);
    }

    public static void OnMultiplayerResumeClick()
    {
        CommonGameObject.Instance.ActivateGui();
    }

    public static void OnMultiplayerStatisticsClick()
    {
        Show(GuiMenuInGamePauseDialog.MultiplayerPauseStatistics);
    }

    /// <summary>
    /// Called from OnGUI while in game.
    /// </summary>
    public static void OnGui()
    {
        if (dialog.HasValue && dialog != GuiMenuInGamePauseDialog.MultiplayerPauseRoundResult)
        {
            GuiMenuCommon.Draw.DrawBorderLine(true);
            GuiMenuCommon.Draw.DrawNavigationLine();
            GuiMenuCommon.Draw.DrawZebra();
        }

        ButtonHelper.NeedToDrawButton = !AlertHelper.IsActive;
        switch (dialog)
        {
            case GuiMenuInGamePauseDialog.MultiplayerPauseStatistics:
                GuiMenuInGameMultiplayerStatistics.OnGui();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerPauseChat:
                GuiMenuInGameMultiplayerChat.OnGui();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerPauseOptions:
                GuiMenuInGameMultiplayerOptions.OnGui();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerPauseRoundResult:
                GuiMenuInGameMultiplayerRoundResult.OnGui();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerPauseWaitForRound:
                GuiMenuCommon.Draw.DrawLoadingScreen(0.7f, 1f, LocalizationManager.ToLocalizedString(LocalizationKey.WaitForNextRound));
                break;
            case GuiMenuInGamePauseDialog.SingleplayerComplete:
                DrawSingleplayerComplete();
                break;
        }

        ButtonHelper.NeedToDrawButton = true;
        AlertHelper.OnGui();
    }

    /// <summary>
    /// Called every frame while in game: opens the pause pages when the HUD's menu button goes
    /// down and updates the page shown.
    /// </summary>
    public static void Update()
    {
        // A page stays only while the game is paused for it.
        if (GameContent.Instance != null && !GameContent.Instance.IsPaused)
        {
            dialog = null;
        }

        GuiMenuInGameMultiplayerChat.UpdateChatSendMessageTimer();
        AlertHelper.Update();
        bool isPauseMenuPressed = GuiManager.Instance != null && GuiManager.Instance.IsPauseMenuPressed;
        if (isPauseMenuPressed && !wasPauseMenuPressed && !dialog.HasValue)
        {
            Show(GuiMenuInGamePauseDialog.MultiplayerPauseStatistics);
        }

        wasPauseMenuPressed = isPauseMenuPressed;
        switch (dialog)
        {
            case GuiMenuInGamePauseDialog.MultiplayerPauseStatistics:
                GuiMenuInGameMultiplayerStatistics.Update();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerPauseChat:
                GuiMenuInGameMultiplayerChat.Update();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerPauseOptions:
                GuiMenuInGameMultiplayerOptions.Update();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerPauseRoundResult:
                GuiMenuInGameMultiplayerRoundResult.Update();
                break;
        }
    }

    /// <summary>
    /// The won mission's pay (already added) and the rank it brought; the way on is the missions.
    /// </summary>
    private static void DrawSingleplayerComplete()
    {
        MissionDescriptionBase mission = PlayerFactory.MissionDescription;
        GuiMenuCommon.Draw.DrawMissionCompleteBox(true, null, 0, 0, null, 0, 0, (int)mission.GetMissionEarning(), 1, (int)mission.GetMissionExperience(), CommonGameObject.Instance.OldRank, Profile.Pilot.Rank, null);
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconNext"], LocalizationManager.ToLocalizedString(LocalizationKey.Missions).ToUpper(), PlayerFactory.GoToChooseMission, 0, 1);
    }

    private static void SetGameGuiActive(bool isActive)
    {
        if (GameContent.Instance != null)
        {
            GameContent.Instance.IsPaused = !isActive;
            if (GameContent.Instance.GuiObject != null)
            {
                GameContent.Instance.GuiObject.active = isActive;
            }
        }
    }
}
