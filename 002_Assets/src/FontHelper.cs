// SKELETON: declared from its callers, to be written for real.
/// <summary>Static GUI font-size selection (SetFontSize(FontSize), CurrentFontSizeInPt).</summary>
public static class FontHelper
{
    public static float CurrentFontSizeInPt { get; set; }

    public static void SetFontSize(FontSize p0)
    {
        throw new System.NotImplementedException();
    }
}
