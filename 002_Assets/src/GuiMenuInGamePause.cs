// SKELETON: declared from its callers, to be written for real.
/// <summary>In-game pause menu: button click handlers used by the multiplayer pause sub-screens.</summary>
public static class GuiMenuInGamePause
{
    public static global::Delegates.DelegateWithoutParameters OnMultiplayerChatClick { get; set; }

    public static void OnMultiplayerMainMenuClick()
    {
        throw new System.NotImplementedException();
    }

    public static global::Delegates.DelegateWithoutParameters OnMultiplayerOptionsClick { get; set; }

    public static void OnMultiplayerResumeClick()
    {
        throw new System.NotImplementedException();
    }

    public static global::Delegates.DelegateWithoutParameters OnMultiplayerStatisticsClick { get; set; }
}
