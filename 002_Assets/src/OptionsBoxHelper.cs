/*
 * Draws the options window as one of three tabs (common, control and graphics), either in game
 * inside the small window or in the menu inside the main window. On each draw, an entry point
 * opens a vertical slider area and draws the content of the tab held in currentDialog. It then
 * closes the slider, draws its scroll bar, and adds the defaults button and the three tab buttons.
 * Each content row reads a profile or options value into a float and lets Draw.DrawSlider edit it
 * by reference. The snapped or rounded result is written straight back, so settings change while
 * the user drags. A tab button stores its tab in currentDialog, and ResetDialog puts it back to
 * Common.
 */
using System;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Scripts.GuiMenu;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using UnityEngine;

public static class OptionsBoxHelper
{
    /// <summary>
    /// Tabs of the options window; the stored value picks which content method
    /// DrawOptionsBoxContent runs.
    /// </summary>
    public enum Dialog
    {
        Common,
        Control,
        Graphics
    }

    /// <summary>
    /// X offsets for the left and right half of a row shared by two sliders; rows with one slider
    /// use LongLeft and pass true as the slider's trailing argument.
    /// </summary>
    private const int ShortLeftLeft = 20;
    private const int ShortRightLeft = 373;
    /// <summary>
    /// Also reused as the top of the slider area in the menu window.
    /// </summary>
    private const int LongLeft = 115;
    /// <summary>
    /// Vertical step between rows in every tab, shortened by 3 on the Common tab in game.
    /// </summary>
    private const int LineFullHeight = 91;

    /// <summary>
    /// Static, so the chosen tab outlives a closed window and is shared by the in-game and menu
    /// windows until ResetDialog runs.
    /// </summary>
    private static Dialog currentDialog = Dialog.Common;

    /// <summary>
    /// Decides whether the region slider has three stops (Auto, American, Europe) or two (American,
    /// Europe); false on Android and web builds.
    /// </summary>
    public static bool CanAutoRegion
    {
        get { return !Version.IsAndroid && !Version.IsWeb; }
    }

    public static void ResetDialog()
    {
        currentDialog = Dialog.Common;
    }

    /// <summary>
    /// The order matters: content must be drawn between BeginSlider and EndSlider to be clipped and
    /// scrolled, and the scroll bar is drawn after the area is closed.
    /// </summary>
    public static void DrawOptionsBoxInGame(GuiMenuSlider slider)
    {
        Draw.DrawMainWindowSmall(LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(), true);
        // Only the Common tab draws the joystick control, so only that tab gets the taller content
        // height below.
        bool isJoystickControl = currentDialog == Dialog.Common && JoystickAxis.IsJoystickConnected;
        // Visible area is 700 by 350; content height is 910 with the joystick block, otherwise
        // 350, which equals the view and leaves nothing to scroll.
        slider.BeginSlider(Consts.MainWindowSmallLeft, 104, 700, 350, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, 0, 0, 700, isJoystickControl ? 910 : 350, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
        DrawOptionsBoxContent();
        slider.EndSlider();
        slider.DrawVerticalScrollBar(Consts.MainWindowSmallLeft + 700, 114, 355, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
        DrawDefaultsButton(true);
        DrawDialogsButtons(true);
    }

    /// <summary>
    /// Same sequence as the in-game version but sized for the main window: view 700 by 445 and
    /// content 918 when the joystick block is shown.
    /// </summary>
    public static void DrawOptionsBoxInMenu(GuiMenuSlider slider)
    {
        Draw.DrawMainWindow(LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper());
        bool isJoystickControl = currentDialog == Dialog.Common && JoystickAxis.IsJoystickConnected;
        slider.BeginSlider(120, LongLeft, 700, 445, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 0, 0, 700, isJoystickControl ? 918 : 445, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
        DrawOptionsBoxContent();
        slider.EndSlider();
        slider.DrawVerticalScrollBar(820, 118, 450, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        DrawDefaultsButton(false);
        DrawDialogsButtons(false);
    }

    /// <summary>
    /// Dispatches on currentDialog and throws ArgumentOutOfRangeException for any value not listed.
    /// </summary>
    private static void DrawOptionsBoxContent()
    {
        switch (currentDialog)
        {
            case Dialog.Common:
                DrawOptionsForCommon();
                break;
            case Dialog.Control:
                DrawOptionsForControl();
                break;
            case Dialog.Graphics:
                DrawOptionsForGraphics();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Rows from the top: language, game region, an optional Facebook toggle beside chat, sound and
    /// music volume, then the joystick control.
    /// </summary>
    private static void DrawOptionsForCommon()
    {
        int top = 0;
        // In game the rows sit 88 units apart instead of 91, which keeps them inside the shorter
        // small window.
        int lineHeight = LineFullHeight - (DialogsHelper.IsInGame ? 3 : 0);
        float value;
        LanguageHelper.DrawLanguageSlider(top, LongLeft, true, false);
        top += lineHeight;
        DrawRegionalServerTypeSlider(top);
        top += lineHeight;
        // On iOS the Facebook toggle takes the left half and chat moves to the right half;
        // elsewhere chat is a single slider at LongLeft.
        if (Version.IsIOs)
        {
            // Boolean settings map to 0 or 1 and back with a 0.5 cut. Here the slider shows
            // visibility, so HideFacebook is inverted both ways; dragging to 0.7 gives isShow true
            // and HideFacebook false.
            value = Profile.ProfileData.HideFacebook ? 0 : 1;
            Draw.DrawSlider(ShortLeftLeft, top, "Facebook", !Profile.ProfileData.HideFacebook ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No), ref value, 0f, 1f);
            bool isShow = value >= 0.5f;
            Profile.ProfileData.HideFacebook = !isShow;
        }

        value = Profile.ProfileData.HideChat ? 0 : 1;
        Draw.DrawSlider(Version.IsIOs ? ShortRightLeft : LongLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.Chat), !Profile.ProfileData.HideChat ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No), ref value, 0f, 1f, !Version.IsIOs);
        // True when the slider is at or above 0.5, meaning chat is shown; HideChat stores the
        // negation.
        bool isHideChat = value >= 0.5f;
        Profile.ProfileData.HideChat = !isHideChat;

        top += lineHeight;
        value = Profile.ProfileData.SoundVolume;
        string name = LocalizationManager.ToLocalizedString(LocalizationKey.SoundVolume);
        // The label shows the stored volume as a truncated percentage taken before this frame's
        // drag, for example 0.456 gives "45".
        Draw.DrawSlider(ShortLeftLeft, top, name, ((int)(Profile.ProfileData.SoundVolume * 100)).ToString(), ref value, 0f, 1f);
        Profile.ProfileData.SoundVolume = value;

        value = Profile.ProfileData.MusicVolume;
        name = LocalizationManager.ToLocalizedString(LocalizationKey.Music);
        Draw.DrawSlider(ShortRightLeft, top, name, ((int)(Profile.ProfileData.MusicVolume * 100)).ToString(), ref value, 0f, 1f);
        Profile.ProfileData.MusicVolume = value;

        // Drawn only with a joystick connected, matching the taller content height the entry
        // points choose for this tab.
        if (JoystickAxis.IsJoystickConnected)
        {
            Draw.DrawJoystickControl(top);
        }
    }

    /// <summary>
    /// Maps the stored region to a slider position and back. With CanAutoRegion, Auto sits at 0,
    /// American at 0.5 and Europe at 1, with cuts at 0.33 and 0.67; a drag to 0.6 stores American.
    /// Without it, American and Auto both start at 0 and the cut is 0.5. A stored Auto is therefore
    /// rewritten as American the first time this row is drawn.
    /// </summary>
    private static void DrawRegionalServerTypeSlider(int top)
    {
        float value = 0;
        if (CanAutoRegion && Profile.ProfileData.RegionalServerType == RegionalServerType.American)
        {
            value = 0.5f;
        }
        if (Profile.ProfileData.RegionalServerType == RegionalServerType.Europe)
        {
            value = 1;
        }

        Draw.DrawSlider(LongLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.GameRegion), GetLabelForRegionalServerType(Profile.ProfileData.RegionalServerType), ref value, 0f, 1f, true);
        if (CanAutoRegion)
        {
            if (value < 0.33f)
            {
                Profile.ProfileData.RegionalServerType = RegionalServerType.Auto;
            }
            else if (value < 0.67f)
            {
                Profile.ProfileData.RegionalServerType = RegionalServerType.American;
            }
            else
            {
                Profile.ProfileData.RegionalServerType = RegionalServerType.Europe;
            }
        }
        else
        {
            if (value < 0.5f)
            {
                Profile.ProfileData.RegionalServerType = RegionalServerType.American;
            }
            else
            {
                Profile.ProfileData.RegionalServerType = RegionalServerType.Europe;
            }
        }
    }

    /// <summary>
    /// Label for the stored region, read before the slider changes it this frame; unlisted values
    /// throw.
    /// </summary>
    private static string GetLabelForRegionalServerType(RegionalServerType regionalServerType)
    {
        switch (regionalServerType)
        {
            case RegionalServerType.Auto:
                return LocalizationManager.ToLocalizedString(LocalizationKey.Auto);
            case RegionalServerType.American:
                return LocalizationManager.ToLocalizedString(LocalizationKey.American);
            case RegionalServerType.Europe:
                return LocalizationManager.ToLocalizedString(LocalizationKey.European);
            default:
                throw new ArgumentOutOfRangeException("regionalServerType");
        }
    }

    /// <summary>
    /// Accelerometer sensitivities range from 1 to 8 and share the first row. Mouse sensitivity
    /// appears only off mobile. Control mode and vibration appear only on mobile.
    /// </summary>
    private static void DrawOptionsForControl()
    {
        int top = 0;
        int lineHeight = LineFullHeight;
        float value = Profile.ProfileData.AccelerometerHorizontalSensitivity;
        string name = LocalizationManager.ToLocalizedString(LocalizationKey.AccelerometerHorizontalSensitivity);
        Draw.DrawSlider(ShortLeftLeft, top, name, value.ToString(), ref value, 1, 8);
        // Truncates to one decimal: 3.47 becomes 34.7, then 34, then 3.4.
        Profile.ProfileData.AccelerometerHorizontalSensitivity = (int)(value * 10) / 10f;

        value = Profile.ProfileData.AccelerometerVerticalSensitivity;
        name = LocalizationManager.ToLocalizedString(LocalizationKey.AccelerometerVerticalSensitivity);
        Draw.DrawSlider(ShortRightLeft, top, name, value.ToString(), ref value, 1, 8);
        Profile.ProfileData.AccelerometerVerticalSensitivity = (int)(value * 10) / 10f;
        top += lineHeight;
        // The row and its top advance appear only off mobile, so on mobile the control-mode row
        // moves up into this place.
        if (!Version.IsMobileOs)
        {
            value = Profile.ProfileData.MouseSensitivity;
            name = LocalizationManager.ToLocalizedString(LocalizationKey.MouseSensitivity);
            Draw.DrawSlider(LongLeft, top, name, value.ToString(), ref value, 0.1f, 1, true);
            // Truncates to two decimals within 0.1 to 1, for example 0.456 becomes 0.45.
            Profile.ProfileData.MouseSensitivity = (int)(value * 100) / 100f;
            top += lineHeight;
        }

        // When true, control mode takes the left half and vibration the right half of one row;
        // otherwise control mode is drawn alone at LongLeft and vibration is not shown.
        bool threeInLine = !Version.IsIPad && !Version.IsStandalone && !Version.IsWeb;
        if (Version.IsMobileOs)
        {
            value = Options.ControlType;
            Draw.DrawSlider(threeInLine ? ShortLeftLeft : LongLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.ControlMode), Options.ControlType == 0 ? LocalizationManager.ToLocalizedString(LocalizationKey.Arcade) : LocalizationManager.ToLocalizedString(LocalizationKey.Simulator), ref value, 0, 1, !threeInLine);
            // Strictly above 0.5 selects 1, so a slider left exactly at 0.5 stores 0, unlike the
            // vibration toggle, which uses at-or-above.
            Options.ControlType = value > 0.5f ? 1 : 0;

            if (threeInLine)
            {
                value = Profile.ProfileData.UseVibration ? 1 : 0;
                Draw.DrawSlider(ShortRightLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.Vibration), Profile.ProfileData.UseVibration ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No), ref value, 0, 1);
                Profile.ProfileData.UseVibration = value >= 0.5f;
            }

            top += lineHeight;
        }
    }

    /// <summary>
    /// Water reflection fills the first row; light flares and hit effects share the second.
    /// </summary>
    private static void DrawOptionsForGraphics()
    {
        int top = 0;
        int lineHeight = LineFullHeight;
        DrawWaterReflectionLevelSlider(top);

        top += lineHeight;
        float value = Profile.ProfileData.UseFlares ? 1 : 0;
        Draw.DrawSlider(ShortLeftLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.Light), Profile.ProfileData.UseFlares ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No), ref value, 0f, 1f);
        bool isUserFlares = value >= 0.5f;

        Profile.ProfileData.UseFlares = isUserFlares;
        value = Options.UseHitEffects ? 1 : 0;
        Draw.DrawSlider(ShortRightLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.UseHitEffects), Options.UseHitEffects ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No), ref value, 0f, 1f);
        // Uses strictly-greater, so exactly 0.5 turns hit effects off while the flares toggle
        // above turns on at 0.5.
        bool isUseHitEffects = value > 0.5f;

        Options.UseHitEffects = isUseHitEffects;
    }

    /// <summary>
    /// Places the four levels at 0, 0.333, 0.667 and 1, then reads the position back through cuts
    /// at 0.25, 0.5 and 0.75. The cuts are checked in ascending order, so the last one passed wins:
    /// 0.6 passes 0.25 and 0.5 and stores Simple. Each stored level round-trips to itself.
    /// </summary>
    private static void DrawWaterReflectionLevelSlider(int top)
    {
        WaterReflectionLevel waterReflectionLevel = Profile.ProfileData.WaterReflectionLevel;
        float value = 0;
        switch (waterReflectionLevel)
        {
            case WaterReflectionLevel.Off:
                value = 0;
                break;
            case WaterReflectionLevel.Sky:
                value = 0.333f;
                break;
            case WaterReflectionLevel.Simple:
                value = 0.667f;
                break;
            case WaterReflectionLevel.Full:
                value = 1;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        Draw.DrawSlider(LongLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.WaterReflection), GetNameFor(waterReflectionLevel), ref value, 0f, 1f, true);
        WaterReflectionLevel curWaterReflectionLevel = WaterReflectionLevel.Off;
        if (value >= 0.25)
        {
            curWaterReflectionLevel = WaterReflectionLevel.Sky;
        }

        if (value >= 0.5)
        {
            curWaterReflectionLevel = WaterReflectionLevel.Simple;
        }

        if (value >= 0.75)
        {
            curWaterReflectionLevel = WaterReflectionLevel.Full;
        }

        Profile.ProfileData.WaterReflectionLevel = curWaterReflectionLevel;
    }

    /// <summary>
    /// Off is labelled with the generic "No" text; unlisted levels throw.
    /// </summary>
    private static string GetNameFor(WaterReflectionLevel waterReflectionLevel)
    {
        switch (waterReflectionLevel)
        {
            case WaterReflectionLevel.Off:
                return LocalizationManager.ToLocalizedString(LocalizationKey.No);
            case WaterReflectionLevel.Sky:
                return LocalizationManager.ToLocalizedString(LocalizationKey.WaterReflectionSky);
            case WaterReflectionLevel.Simple:
                return LocalizationManager.ToLocalizedString(LocalizationKey.WaterReflectionSimple);
            case WaterReflectionLevel.Full:
                return LocalizationManager.ToLocalizedString(LocalizationKey.WaterReflectionFull);
            default:
                throw new ArgumentOutOfRangeException("waterReflectionLevel");
        }
    }

    /// <summary>
    /// The same defaults click handler is placed on the small window in game and on the main window
    /// in the menu.
    /// </summary>
    private static void DrawDefaultsButton(bool isInGame)
    {
        string name = LocalizationManager.ToLocalizedString(LocalizationKey.Defaults);
        if (isInGame)
        {
            Draw.DrawLeftButtonOnMainWindowSmall(OnDefaultsClick, null, name);
        }
        else
        {
            Draw.DrawLeftButtonOnMainWindow(OnDefaultsClick, null, name, true);
        }
    }

    /// <summary>
    /// Ignores its arguments and resets only the values held in Profile.ProfileData.
    /// </summary>
    private static void OnDefaultsClick(object[] objects)
    {
        Profile.ProfileData.SetDafaults();
    }

    /// <summary>
    /// Three tab buttons along the window's bottom edge, with geometry taken from the in-game or
    /// menu constants. Each button carries its Dialog in an object array for OnDialogButtonClick.
    /// Its last argument is true only for the active tab.
    /// </summary>
    private static void DrawDialogsButtons(bool isInGame)
    {
        int top = isInGame ? Consts.MainWindowSmallRightButtonTopOffset : Consts.MainWindowRightButtonTopOffset;
        int left = isInGame ? Consts.MainWindowSmallLeft : 120;
        int width = isInGame ? 59 : 63;
        int leftNotScale = isInGame ? Consts.MainWindowSmallLeftNotScaleFrom : Consts.MainWindowLeftNotScaleFrom;
        int topNotScale = isInGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowTopNotScaleFrom;
        Draw.DrawRightLeftButtonOnAnyWindow(OnDialogButtonClick, new object[] { Dialog.Common }, LocalizationManager.ToLocalizedString(LocalizationKey.SettingsCommon), left, width, leftNotScale, topNotScale, Consts.MainWindowRightLeftLeftButtonLeftOffset, top, TextAnchor.UpperCenter, false, false, true, false, currentDialog == Dialog.Common);
        Draw.DrawRightLeftButtonOnAnyWindow(OnDialogButtonClick, new object[] { Dialog.Control }, LocalizationManager.ToLocalizedString(LocalizationKey.SettingsControl), left, width, leftNotScale, topNotScale, Consts.MainWindowRightLeftCentralButtonLeftOffset, top, TextAnchor.UpperCenter, false, true, true, false, currentDialog == Dialog.Control);
        Draw.DrawRightButtonOnAnyWindow(OnDialogButtonClick, new object[] { Dialog.Graphics }, LocalizationManager.ToLocalizedString(LocalizationKey.SettingsGraphics), left, width, leftNotScale, topNotScale, Consts.MainWindowRightButtonLeftOffset, top, TextAnchor.UpperCenter, true, false, currentDialog == Dialog.Graphics);
    }

    /// <summary>
    /// Expects the single Dialog element built in DrawDialogsButtons; the new tab appears the next
    /// time the options box is drawn.
    /// </summary>
    private static void OnDialogButtonClick(object[] objects)
    {
        var d = (Dialog)objects[0];
        currentDialog = d;
    }
}
