using System.Text.RegularExpressions;
using Assets.Scripts.Localization;
using UnityEngine;

/// <summary>
/// Names and pictures of the maps, and the map rotation of a dedicated server.
/// </summary>
public static class LevelHelper
{
    private const Level FirstMap = Level.GreatIndustry;
    private const Level LastMap = Level.IceCanyon;

    /// <summary>
    /// The map's name in capitals and words, e.g. "LAUNCH PAD NIGHT".
    /// </summary>
    public static string GetFullNameOfMap(this Level level)
    {
        return level == Level.MexicanGulf ? LocalizationManager.ToLocalizedString(LocalizationKey.MexicanGulf) : Regex.Replace(GetShortNameOfMap(level), "(?<=[a-z])(?=[A-Z])", " ").ToUpper();
    }

    /// <summary>
    /// The map after this one, back to the first after the last.
    /// </summary>
    public static Level GetNewMap(Level level)
    {
        return level >= FirstMap && level < LastMap ? level + 1 : FirstMap;
    }

    public static string GetShortNameOfMap(this Level level)
    {
        return level.ToString();
    }

    public static Texture GetSmallTextureOfMap(this Level level)
    {
        return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIcon" + (level == Level.Hoover ? "HooverDam" : level.ToString())];
    }
}
