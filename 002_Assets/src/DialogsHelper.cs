using System.Collections.Generic;

/// <summary>
/// The menu dialog shown and the way back: every dialog opened from another one remembers it,
/// the main menu and the game start afresh.
/// </summary>
public static class DialogsHelper
{
    private static readonly Stack<GameDialog> PreviousDialogs = new Stack<GameDialog>();
    private static GameDialog currentDialog;

    public static GameDialog CurrentDialog
    {
        get { return currentDialog; }
        set
        {
            if (value == GameDialog.MainMenu || value == GameDialog.Game)
            {
                PreviousDialogs.Clear();
            }
            else if (value != currentDialog && currentDialog != GameDialog.Game)
            {
                PreviousDialogs.Push(currentDialog);
            }

            currentDialog = value;
        }
    }

    public static bool IsInGame
    {
        get { return currentDialog == GameDialog.Game; }
    }

    /// <summary>
    /// The dialog Back returns to: the main menu when none was remembered.
    /// </summary>
    public static GameDialog PreviousDialog
    {
        get { return PreviousDialogs.Count > 0 ? PreviousDialogs.Peek() : GameDialog.MainMenu; }
    }

    public static void PopLastDialog()
    {
        currentDialog = PreviousDialog;
        if (PreviousDialogs.Count > 0)
        {
            PreviousDialogs.Pop();
        }
    }
}
