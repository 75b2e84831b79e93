using UnityEngine;

/// <summary>
/// Scale factors from the 960x640 layout the menus are drawn in to the real screen.
/// </summary>
public static class DeviceMultipliers
{
    public const int DefaultWidth = 960;
    public const int DefaultHeight = 640;

    public static int ScreenWidth
    {
        get { return Screen.width; }
    }

    public static int ScreenHeight
    {
        get { return Screen.height; }
    }

    public static float HorizontalMultiplier
    {
        get { return ScreenWidth / (float)DefaultWidth; }
    }

    public static float VerticalMultiplier
    {
        get { return ScreenHeight / (float)DefaultHeight; }
    }

    /// <summary>
    /// Sizes keep their proportions, so they follow the smaller of the two multipliers.
    /// </summary>
    public static float SizeMultiplier
    {
        get { return Mathf.Min(HorizontalMultiplier, VerticalMultiplier); }
    }
}
