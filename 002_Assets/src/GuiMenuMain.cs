// SKELETON: declared from its callers, to be written for real.
/// <summary>Main menu dialog state flags (IsBuyingUnlock, IsEnterKeyPressed).</summary>
public static class GuiMenuMain
{
    public static bool IsBuyingUnlock { get; set; }

    public static bool IsEnterKeyPressed { get; set; }
}
