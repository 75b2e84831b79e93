using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// The main menu: the logo (its animation is drawn here only) and the icons of the menu's
/// sections.
/// </summary>
public static class GuiMenuMain
{
    /// <summary>
    /// True while an unlock-all purchase is asked of the store.
    /// </summary>
    public static bool IsBuyingUnlock { get; set; }

    /// <summary>
    /// True from an Enter press that submitted a name until the key is let go, so an alert the
    /// name raised is not closed by the same key.
    /// </summary>
    public static bool IsEnterKeyPressed { get; set; }

    public static void Awake()
    {
        GuiMenuCommon.Animation.ShowLogoAnimation();
    }

    /// <summary>
    /// Back on the main menu offers to leave the game, where a player can quit.
    /// </summary>
    public static void Back()
    {
        if (Version.IsStandalone)
        {
            AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), LocalizationManager.ToLocalizedString(LocalizationKey.WantToExit), true, OnQuitConfirm);
        }
    }

    public static void OnGui()
    {
        AnimationManager.OnGui();
        // The logo is also the way in for staff news, closed in this edition.
        Texture logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogo"];
        ButtonHelper.Button(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 73, 8, logoTexture.width, logoTexture.height, -1, -1), GuiMenuCommon.Click.GoToSetNewsDialog, null);

        int iconsCount = Version.IsStandalone ? 6 : 5;
        DrawIcon("GUI/Textures/Menu3/MenuMissionFreeFlyIcon", LocalizationKey.Training, GameDialog.Training, 0, iconsCount);
        DrawIcon("GUI/Textures/Menu3/MenuIconMultiplayer", LocalizationKey.Multiplayer, GameDialog.Multiplayer, 1, iconsCount);
        // With no helicopter yet the hangar opens at the shop.
        DrawIcon("GUI/Textures/Menu3/MenuIconHangar", LocalizationKey.Hangar, Profile.Pilot.NoHelicopters ? GameDialog.Shop : GameDialog.Helicopter, 2, iconsCount);
        DrawIcon("GUI/Textures/Menu3/MenuIconProfile", LocalizationKey.Profile, GameDialog.Profile, 3, iconsCount);
        DrawIcon("GUI/Textures/Menu3/MenuIconOptions", LocalizationKey.Settings, GameDialog.Settings, 4, iconsCount);
        if (Version.IsStandalone)
        {
            GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIconExit"], LocalizationManager.ToLocalizedString(LocalizationKey.Quit).ToUpper(), Back, 5, iconsCount);
        }
    }

    private static void DrawIcon(string texturePath, LocalizationKey label, GameDialog dialog, int index, int iconsCount)
    {
        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures[texturePath], LocalizationManager.ToLocalizedString(label).ToUpper(), GuiMenuCommon.Click.OnNextDialogClick, new object[] { dialog, AnimationManager.AnimationDuration.DialogExit }, index, iconsCount, false);
    }

    private static void OnQuitConfirm(object[] parameters)
    {
        Application.Quit();
    }
}
