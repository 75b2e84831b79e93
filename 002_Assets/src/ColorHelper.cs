// Placeholder values: the menu's own figures are not in these sources; these are chosen to fit its 960x640
// layout.
using UnityEngine;

/// <summary>
/// Colours of the menu texts and the opacity of whatever the GUI draws next.
/// </summary>
public static class ColorHelper
{
    public static readonly Color AlmostWhiteColor = new Color(0.92f, 0.92f, 0.9f);
    public static readonly Color DarkBlueColor = new Color(0.08f, 0.14f, 0.24f);
    public static readonly Color DarkGreyColor = new Color(0.35f, 0.35f, 0.35f);
    public static readonly Color GreyColor = new Color(0.55f, 0.55f, 0.55f);
    public static readonly Color LightBlueColor = new Color(0.55f, 0.75f, 0.9f);
    public static readonly Color LightGreyColor = new Color(0.75f, 0.75f, 0.75f);
    public static readonly Color OrangeColor = new Color(1f, 0.6f, 0.1f);

    public static void ResetOpacity()
    {
        SetOpacity(1f);
    }

    /// <summary>
    /// Everything drawn afterwards, textures and texts alike, takes this alpha until it is set again.
    /// </summary>
    public static void SetOpacity(float opacity)
    {
        GUI.color = new Color(1f, 1f, 1f, opacity);
    }
}
