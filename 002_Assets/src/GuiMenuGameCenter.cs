// SKELETON: declared from its callers, to be written for real.
/// <summary>Menu screen of the game's own social "Game Center" (friends/messages); only IsCreatingOrChangingName is used.</summary>
public class GuiMenuGameCenter
{
    public static bool IsCreatingOrChangingName { get; set; }
}
