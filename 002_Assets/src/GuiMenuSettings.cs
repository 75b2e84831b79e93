/*
 * Shows the settings dialog and holds back profile writes to PlayerPrefs while it is open. Awake
 * switches the profile to on-demand-only syncing and resets the options box. Back switches that
 * off and forces an immediate sync before leaving. OnGui draws the title and the options box, and
 * both use the shared slider, which Update advances each frame.
 */
using Assets.Scripts.Localization;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using UnityEngine;

public static class GuiMenuSettings
{
    private static readonly GuiMenuSlider slider = new GuiMenuSlider();

    public static void Awake()
    {
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = true;
        OptionsBoxHelper.ResetDialog();
    }

    public static void Back()
    {
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;
        // The flag is cleared before the forced sync, so changes made in this dialog are written
        // before the dialog closes.
        Profile.SynchronizeWithPlayerPrefsImmediately();
        GuiMenuCommon.Click.OnBackClick(null);
    }

    public static void OnGui()
    {
        DrawDialogName();
        DrawBox();
    }

    public static void Update()
    {
        slider.Update();
    }

    private static void DrawBox()
    {
        OptionsBoxHelper.DrawOptionsBoxInMenu(slider);
    }

    private static void DrawDialogName()
    {
        string backText = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        GuiMenuCommon.Draw.DrawMainTopButton(backText, Back, true);
        string settingsText = LocalizationManager.ToLocalizedString(LocalizationKey.Settings);
        GuiMenuCommon.Draw.DrawTitle(settingsText);
    }
}
