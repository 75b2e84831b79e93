using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The "Loading" scene's screen: what is being loaded, the menu, a mission or a map.
/// </summary>
public class GuiMenuLoadingLevel : UnityBehaviour
{
    public static MissionDescriptionBase Description { get; set; }

    public static Level LevelToLoad { get; set; }

    private void OnGUI()
    {
        string label = LevelToLoad == Level.Menu
            ? LocalizationManager.ToLocalizedString(LocalizationKey.LoadingMenu)
            : LocalizationManager.ToLocalizedString(LocalizationKey.LoadingMap) + ": " + (Description != null ? Description.FullName : LevelToLoad.GetFullNameOfMap());
        GuiMenuCommon.Draw.DrawLoadingScreen(1f, 1f, label);
    }
}
