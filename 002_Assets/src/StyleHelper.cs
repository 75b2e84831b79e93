/*
 * Measures text in layout units by scaling the width up by SizeMultiplier before Unity measures
 * and dividing the result back down. Each LabelStyle access builds a new left-aligned dark blue
 * label style, and each GuiContent call builds new content.
 */
using UnityEngine;

public static class StyleHelper
{
    private static GUIContent guiContent;

    public static GUIStyle LabelStyle
    {
        get
        {
            return new GUIStyle((GUIStyle)"label")
            {
                alignment = TextAnchor.UpperLeft,
                normal = { textColor = ColorHelper.DarkBlueColor }
            };
        }
    }

    /// <summary>
    /// With a width of 300 and a size factor of 2, text is measured at 600 pixels, and a height of
    /// 41 pixels comes back as 20 after truncation.
    /// </summary>
    public static int GetStringHeight(string text, int width, GUIStyle style)
    {
        return (int)(style.CalcHeight(GuiContent(text), width * DeviceMultipliers.SizeMultiplier) / DeviceMultipliers.SizeMultiplier);
    }

    public static int GetStringWidth(string text, GUIStyle style)
    {
        return (int)(style.CalcSize(GuiContent(text)).x / DeviceMultipliers.SizeMultiplier);
    }

    public static GUIContent GuiContent(string text)
    {
        return new GUIContent(text);
    }
}
