/*
 * Draws GUI labels with a vertical nudge that depends on the profile language and the current font
 * size.
 */
using Assets.Scripts.Localization;
using UnityEngine;

public static class LabelHelper
{
    public static void GuiLabel(Rect rect, string label, GUIStyle style)
    {
        // Rect is a struct, so the shift affects only this call. At 30 pt, text moves down 4 units
        // for most languages, up 4 for Chinese and down 2 for Korean.
        if (Profile.ProfileData.Language != Language.Chinese && Profile.ProfileData.Language != Language.Korean)
        {
            rect.yMin += FontHelper.CurrentFontSizeInPt / 7.5f;
            rect.yMax += FontHelper.CurrentFontSizeInPt / 7.5f;
        }
        else if (Profile.ProfileData.Language == Language.Chinese)
        {
            rect.yMin -= FontHelper.CurrentFontSizeInPt / 7.5f;
            rect.yMax -= FontHelper.CurrentFontSizeInPt / 7.5f;
        }
        else if (Profile.ProfileData.Language == Language.Korean)
        {
            rect.yMin += FontHelper.CurrentFontSizeInPt / 15f;
            rect.yMax += FontHelper.CurrentFontSizeInPt / 15f;
        }

        GUI.Label(rect, label, style);
    }
}
