/*
 * Draws the new-server setup screen with Unity's immediate-mode GUI and writes the chosen settings
 * into Options. OnGui draws a back button, a title, a settings box with player-count and game-time
 * sliders, a scrollable eight-map picker and a Create button that hands off to
 * GuiMenuCommon.CreateNewServer. DrawMapSlider stores the picker's screen rect, and Update reads
 * that rect to turn a one-finger horizontal drag into scrolling. Touch scrolling therefore depends
 * on OnGui having drawn the picker first. Awake sets a default server name built from the pilot's
 * name and resets the scroll.
 */
using System;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;

public static class GuiMenuNewServer
{
    private const int BoxLeft = 319;
    private const int BoxTop = 53;
    private const int MaxServerNameLength = 15;

    private static bool notEnoughMoneyToMinStake;
    private static bool serverNameIsUnderFocus;

    private static readonly GuiMenuSlider slider = new GuiMenuSlider();

    private static Vector2 scrollPosition;
    /// <summary>
    /// Holds the picker rect from the latest DrawMapSlider call and is a zero-sized Rect until that
    /// call runs.
    /// </summary>
    private static Rect scroolContainerRect;

    public static void Awake()
    {
        Options.NewServerName = StringHelper.ProcessString(Profile.Pilot.Name, true)+"'s game";
        ResetSliderPosition();
    }

    public static string GetGameTypeString(GameType gameType)
    {
        switch (gameType)
        {
            // Any game type not matched below falls through and yields an empty string.
            case GameType.DeathMatch:
                return LocalizationManager.ToLocalizedString(LocalizationKey.DeathMatch);
            case GameType.TeamGame:
                return LocalizationManager.ToLocalizedString(LocalizationKey.TeamGame);
            case GameType.Victim:
                return LocalizationManager.ToLocalizedString(LocalizationKey.VictimGame);
        }
        return string.Empty;
    }

    public static void Back()
    {
        GuiMenuCommon.Click.OnBackClick(null);
    }

    public static void OnGui()
    {
        var backString = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        GuiMenuCommon.Draw.DrawMainTopButton(backString, Back);

        var newServerString = LocalizationManager.ToLocalizedString(LocalizationKey.NewServer);
        var setOptionsString = "<" + LocalizationManager.ToLocalizedString(LocalizationKey.SetOptions).ToLower() + ">";
        GuiMenuCommon.Draw.DrawTitle(newServerString, setOptionsString);

        DrawBox();
        DrawLeftButtonsBottom();
    }

    public static void Update()
    {
        // Only a single touch is handled, so a two-finger gesture is ignored.
        int y = Input.touchCount;
        if (y == 1)
        {
            Touch touch = Input.GetTouch(0);

            if (RectHelper.IsTouchInRect(touch, scroolContainerRect))
            {
                if (touch.phase == TouchPhase.Began)
                {
                    // The finger and scroll positions are recorded at the start of the drag, so
                    // each Moved offset is measured from this start and never accumulates frame by
                    // frame.
                    scrollPositionTouchStart = touch.position.x;
                    scrollPositionSliderStart = scrollPosition.x;
                }

                if (touch.phase == TouchPhase.Moved)
                {
                    // Movement of 20 pixels or less is ignored, so a tap on a map icon does not
                    // nudge the scroll. For example, a touch that starts at x = 400 with scroll 0
                    // and moves to 350 sets scroll.x = 0 + 50; dragging left scrolls right.
                    if (Math.Abs(scrollPositionTouchStart - touch.position.x) > 20)
                    {
                        scrollPosition.x = scrollPositionSliderStart + (scrollPositionTouchStart - touch.position.x);
                    }
                }
            }
        }
    }

    private static void DrawBox()
    {
        // The whole settings box, including the map picker, is skipped while an alert is showing.
        if (!AlertHelper.IsActive)
        {
            GuiMenuCommon.Draw.DrawMainWindow(LocalizationManager.ToLocalizedString(LocalizationKey.NewServer).ToUpper());

            // BeginSlider and EndSlider must stay paired around the slider content.
            slider.BeginSlider(120, 138, 
                GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"].width, 500, 
                Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 0, 0, GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"].width, 500, 
                GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);

            int sliderTop = 0;

            // The slider shows the stored player count plus one, within the range 2 to
            // MaxPlayersWithoutServer + 1. If the stored value is 3, the slider shows 4; dragging
            // it to 5.4 rounds to 5 and stores 4.
            float playersNumber = Options.MaxPlayersWithoutServerCurrent + 1;
            GuiMenuCommon.Draw.DrawSlider(20, sliderTop, 
                LocalizationManager.ToLocalizedString(LocalizationKey.Players),
                (Options.MaxPlayersWithoutServerCurrent + 1).ToString(), 
                ref playersNumber, 2, Options.MaxPlayersWithoutServer + 1); 
            // The value is written back only when the rounded slider value differs, so fractional
            // drags within the same integer leave Options untouched.
            if (Options.MaxPlayersWithoutServerCurrent + 1 != Mathf.RoundToInt(playersNumber))
            {
                Options.MaxPlayersWithoutServerCurrent = Mathf.RoundToInt(playersNumber) - 1;
            }
            // The game type is forced to DeathMatch on every frame the box is drawn, whatever was
            // set before.
            Options.GameType = GameType.DeathMatch;

            float gameTime = Options.GameTime;
            // Splits the seconds for display: 245 gives 4 minutes and 5 seconds, shown as "4:05".
            int gameTimeInMinutes = (int) (gameTime/60);
            int gameTimeInSeconds = (int)gameTime - gameTimeInMinutes*60;

            GuiMenuCommon.Draw.DrawSlider(373, sliderTop,
                 LocalizationManager.ToLocalizedString(LocalizationKey.Time),
                 gameTimeInMinutes + ":" + gameTimeInSeconds.ToString("D2"),
                 ref gameTime, 180, 600);
            // The cast applies to gameTime before the integer division, which snaps the value down
            // to a multiple of 30 within the slider's 180 to 600 range, so 245 is stored as 240.
            Options.GameTime = (int)gameTime/30*30;

            sliderTop += 120;

            // The stake is fixed at 10000 each frame and is not set by the user.
            Options.RoundStake = 10000;
            
            slider.EndSlider();

            DrawChooseMap();
        }
    }

    private static void DrawChooseMap()
    {
        var mapTop = 210;

        FontHelper.SetFontSize(FontSize.Pt36);
        var mapRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 150, 63 + mapTop, 500, 100,
            Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);

        var mapString = LocalizationManager.ToLocalizedString(LocalizationKey.Map);
        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        LabelHelper.GuiLabel(mapRect, mapString, style);

        // The map name starts 5 units to the right of the measured width of the "Map" label, so it
        // follows that label whatever its localized length.
        mapRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
            150 + StyleHelper.GetStringWidth(mapString, style) + 5, 63 + mapTop, 500, 100,
            Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);

        var levelTitle = Options.SelectedLevel.GetFullNameOfMap();
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        LabelHelper.GuiLabel(mapRect, levelTitle, style);

        //DrawMapSlider
        DrawMapSlider(195, 63 + mapTop + 45, true);
    }

    private static void DrawLeftButtonsBottom()
    {
        var createString = LocalizationManager.ToLocalizedString(LocalizationKey.Create);
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnCreateClick, null, createString, true, false, false, false);
    }

    private static void OnCreateClick(object[] objects)
    {
        GuiMenuCommon.CreateNewServer();
    }

    #region Map Slider

    /// <summary>
    /// Eight icons are laid out four per row, so the container width is four gaps: 600 when wide
    /// and 520 otherwise.
    /// </summary>
    public static void DrawMapSlider(int left, int top, bool isWide)
    {
        var gapWidth = isWide ? 150 : 130;
		int itemsCount =  8;
		scroolContainerRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, gapWidth * 4, 260,
            Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
		var scrollViewRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, gapWidth * 4, 120, 0, 0);

		// BeginScrollView returns the updated scroll, which keeps mouse and touch scrolling in the
		// same field; it must be paired with the EndScrollView below.
		scrollPosition = GUI.BeginScrollView(scroolContainerRect, scrollPosition, scrollViewRect);

		for (int i = 0; i < itemsCount; i++)
        {
                DrawMapIcon(i, gapWidth, isWide);
        }

        GUI.EndScrollView();
    }

    private static void DrawMapIcon(int index, int itemWidth, bool isWide)
    {
        int left = 0;
        int top = 0;

        // Icons fill two rows of four. For index 5 with width 150, left = (5 - 4) * 150 + 20 = 170
        // and top = 150, the second icon in the second row.
        if (index < 4)
        {
            left = index * itemWidth;
            top = 0;
        }
        else
        {
            left = (index - 4) * itemWidth;
            top = itemWidth;
        }

        left += 20;
            
        Level level = GetLevelByIndex(index);

        var isSelectedMap = level == Options.SelectedLevel;
        // The selected map is drawn fully opaque and the others at 0.6; ResetOpacity at the end
        // keeps this from fading later drawing.
        ColorHelper.SetOpacity(isSelectedMap ? 1f : 0.6f);

        var texture = level.GetSmallTextureOfMap();
        Rect rectImage = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, 0, 0);
        GUI.DrawTexture(rectImage, texture);
        // The button covers the icon image and carries the level, which OnMapIconClick reads back
        // as objects[0].
        ButtonHelper.Button(rectImage, OnMapIconClick, new object[] {level});

        string tileText = level.GetShortNameOfMap();
        // The caption sits 71 units below the icon top and extends 20 units past each side of the
        // icon, with its text centered.
        rectImage = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 20, top + 71, texture.width + 40, 50, 0, 0);
        FontHelper.SetFontSize(FontSize.Pt24);

        var style = StyleHelper.LabelStyle;
        style.normal.textColor = isSelectedMap ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
        style.alignment = TextAnchor.UpperCenter;
        LabelHelper.GuiLabel(rectImage, tileText, style);

        ColorHelper.ResetOpacity();
    }

    private static void OnMapIconClick(object[] objects)
    {
        Level level = (Level)objects[0];
        Options.SelectedLevel = level;
    }

    private static Level GetLevelByIndex(int index)
    {
        // Indices 0 to 7 each map to one level; any other index falls back to GreatIndustry.
        Level level = Level.GreatIndustry;
        switch (index)
        {
            case 0:
                level = Level.MexicanGulf;
                break;
            case 1:
                level = Level.GreatIndustry;
                break;
            case 2:
                level = Level.LaunchPad;
                break;
            case 3:
                level = Level.AirField;
                break;
            case 4:
                level = Level.HongKong;
                break;
            case 5:
                level = Level.LaunchPadNight;
                break;
            case 6:
                level = Level.IceCanyon;
                break;
            case 7:
                level = Level.Hoover;
                break;
        }
        return level;
    }

    #endregion

    /// <summary>
    /// These fields hold the touch x and scroll x recorded at the start of a drag, and Update reads
    /// them on Moved.
    /// </summary>
    private static float scrollPositionTouchStart;
    private static float scrollPositionSliderStart;

    public static void ResetSliderPosition()
    {
        // Called from Awake, so each visit to the screen starts with the picker scrolled back to
        // the origin.
        scrollPosition = new Vector2();
    }
}
