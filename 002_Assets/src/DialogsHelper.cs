// SKELETON: declared from its callers, to be written for real.
/// <summary>Static menu-dialog stack/navigator (CurrentDialog, PreviousDialog, PopLastDialog, IsInGame).</summary>
public static class DialogsHelper
{
    public static GameDialog CurrentDialog { get; set; }

    public static bool IsInGame { get; set; }

    public static void PopLastDialog()
    {
        throw new System.NotImplementedException();
    }

    public static GameDialog PreviousDialog { get; set; }
}
