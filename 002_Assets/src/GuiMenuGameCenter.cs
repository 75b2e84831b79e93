/// <summary>
/// State of the game-center screen that other screens ask about.
/// </summary>
public class GuiMenuGameCenter
{
    /// <summary>
    /// True while a name is typed on the game-center screen; that screen is not in this build.
    /// </summary>
    public static bool IsCreatingOrChangingName { get; private set; }
}
