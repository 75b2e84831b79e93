// Placeholder values: the menu's own figures are not in these sources; these are chosen to fit its 960x640
// layout.
using Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// Picks the GUI font for a point size: the size is scaled to the screen and the nearest size of
/// the language's font family is taken (East Asian languages have their own families and sizes).
/// </summary>
public static class FontHelper
{
    private static readonly int[] Points = { 18, 24, 30, 36, 72 };
    private static readonly int[] WestSizes = { 8, 12, 15, 18, 20, 24, 30, 36, 40, 48, 58, 72, 108, 144 };
    private static readonly int[] EastSizes = { 12, 24, 30, 45, 97 };

    /// <summary>
    /// Size of the font chosen last, in points at the current screen scale.
    /// </summary>
    public static float CurrentFontSizeInPt { get; private set; }

    public static void SetFontSize(FontSize fontSize)
    {
        CurrentFontSizeInPt = Points[(int)fontSize] * DeviceMultipliers.SizeMultiplier;
        Language language = Profile.ProfileData.Language;
        bool isEast = language == Language.Chinese || language == Language.Korean;
        int size = 0;
        foreach (int candidate in isEast ? EastSizes : WestSizes)
        {
            if (size == 0 || Mathf.Abs(candidate - CurrentFontSizeInPt) < Mathf.Abs(size - CurrentFontSizeInPt))
            {
                size = candidate;
            }
        }

        string family = language == Language.Chinese ? GameFont.ChineseFontPathBeginning : language == Language.Korean ? GameFont.KoreanFontPathBeginning : GameFont.WestFontPathBeginning;
        GUI.skin.font = CommonGameObject.Instance.GameFonts[family + size];
    }
}
