/*
 * Shows one modal alert at a time through static state. AddAlert and its two shortcuts overwrite
 * every field, so a new alert replaces any alert already showing, along with its callbacks. OnGui
 * must run in each IMGUI pass: it draws a dimmed full-screen backdrop and then a big window, a
 * confirmation or a notification. Update must run once per frame to turn key releases into OK or
 * cancel and to count down auto-hide. Every close path goes through OnOkClick or OnCancelClick,
 * which run the stored callback with its stored parameters and then call Hide.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.GuiMenu;
using Scripts.Utils;
using UnityEngine;

public static class AlertHelper
{
    /// <summary>
    /// DrawMainWindowMini uses this and the next constant as the unscaled x and y of the window,
    /// not as its size.
    /// </summary>
    const int AlertWindowWidth = 120; 
    const int AlertWindowHeight = 140;
	
	/// <summary>
	/// When true the backdrop is drawn at 0.1 opacity instead of 0.8 or 0.9.
	/// </summary>
	private static bool dontFade;

	/// <summary>
	/// When true, a click anywhere on the backdrop closes the alert: cancel for confirmations, OK
	/// for notifications.
	/// </summary>
	private static bool hideOnClick = true;

	private static bool shouldDraw;

	private static string title;

	private static bool isConfirmation;

	private static string message;

	private static bool isAutoHide;

	/// <summary>
	/// Seconds left before auto-hide. Hide and expiry set it to 1000000, a sentinel that AddAlert
	/// treats as no countdown running.
	/// </summary>
	private static float timeToHidePositive;

	private static Delegates.DelegateWithManyParameters onOkClick;

	private static object[] parametersOk;

	private static Delegates.DelegateWithManyParameters onCancelClick;

	private static object[] parametersCancel;
    
    /// <summary>
    /// One-shot flag: the next Hide call clears it instead of hiding the alert.
    /// </summary>
    private static bool dontHideOnFirstClick;

    private static bool isBigWindow;

    /// <summary>
    /// True only during the DrawConfirmation call for a confirmation when the profile has pilots
    /// but the current pilot has no helicopters. It is reset before and after that call, so only
    /// code run inside it sees true.
    /// </summary>
    public static bool NeedToExtendButtonRegion;

	/// <summary>
	/// Setting false hides the alert without running either callback and without resetting the
	/// countdown.
	/// </summary>
	public static bool IsActive
	{
		get
		{
			return AlertHelper.shouldDraw;
		}
		set
		{
			AlertHelper.shouldDraw = value;
		}
	}

    /// <summary>
    /// Null callbacks are allowed; the matching button then only hides the alert.
    /// </summary>
    public static void AddAlert(string titleParam, string messageParam, bool isConfirmationButNotNotification, Delegates.DelegateWithManyParameters onOkClickParam = null, object[] parametersOkParam = null, Delegates.DelegateWithManyParameters onCancelClickParam = null, object[] parametersCancelParam = null, bool autoHide = false, float hideAfter = 0f, bool hideOnClickAnywhere = true, bool dontFadeBackground = false, bool isBig = false)
	{
		// && binds tighter than ||, so the countdown restarts only when title, message and delay
		// all differ (the delay by over 0.2 s), or when no countdown is running. Example: an alert
		// with 2.5 s left, re-added every frame with the same title, keeps counting down from 2.5
		// instead of restarting.
		if (AlertHelper.title != titleParam && AlertHelper.message != messageParam && (double)Mathf.Abs(AlertHelper.timeToHidePositive - hideAfter) > 0.2 || AlertHelper.timeToHidePositive > 900000f)
		{
			AlertHelper.timeToHidePositive = hideAfter;
		}
		AlertHelper.title = titleParam;
		AlertHelper.message = messageParam;
		AlertHelper.isConfirmation = isConfirmationButNotNotification;
		AlertHelper.onOkClick = onOkClickParam;
		AlertHelper.parametersOk = parametersOkParam;
		AlertHelper.onCancelClick = onCancelClickParam;
		AlertHelper.parametersCancel = parametersCancelParam;
		AlertHelper.isAutoHide = autoHide;
		AlertHelper.hideOnClick = hideOnClickAnywhere;
		AlertHelper.dontFade = dontFadeBackground;
	    AlertHelper.isBigWindow = isBig;
		AlertHelper.shouldDraw = true;
	}

	/// <summary>
	/// The alert is titled with the localized notification caption, and Hide is passed as the OK
	/// callback, so OnOkClick reaches Hide twice: once through the callback and once directly.
	/// </summary>
	public static void AddNotification(string messageParam, bool autoHide = false, float hideAfter = 0f, bool hideOnClickAnywhere = true)
	{
		AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), messageParam, false, new Delegates.DelegateWithManyParameters(AlertHelper.Hide), null, null, null, autoHide, hideAfter, hideOnClickAnywhere, false, false);
	}

    /// <summary>
    /// Big-window alert with no auto-hide; a click outside does not close it, only the OK button or
    /// the keyboard does.
    /// </summary>
    public static void AddAlertWindow(string caption, string text)
    {
        AlertHelper.AddAlert(caption, text, false, new Delegates.DelegateWithManyParameters(AlertHelper.Hide), null, null, null, false, 0f, false, false,  true);
    }

    public static void OnGui()
	{
        // Cleared first so a value left from an earlier pass never reaches other GUI code.
        NeedToExtendButtonRegion = false;
        // On an auto-loaded server nothing is drawn, but the alert stays active.
        if (AlertHelper.shouldDraw && !AutoLoadedServer.IsAutoLoadedServer)
		{
            Texture backTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
            Rect windowRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, DeviceMultipliers.DefaultWidth, DeviceMultipliers.DefaultHeight);
            // ResetOpacity restores the opacity after the backdrop, before the dialog itself is
            // drawn.
            ColorHelper.SetOpacity(dontFade ? 0.1f : (isBigWindow ? 0.9f : 0.8f));
            GUI.DrawTexture(windowRect, backTexture);
            ColorHelper.ResetOpacity();

            if (AlertHelper.isBigWindow)
            {
                DrawBigWindow();
            }
            else if (AlertHelper.isConfirmation)
            {

                if (!Profile.NoPilots && Profile.Pilot.NoHelicopters)
                {
                    NeedToExtendButtonRegion = true;
                }

                // The wrappers, not the stored callbacks, are passed so that each button also
                // hides the alert.
                GuiMenuCommon.Draw.DrawConfirmation(new Delegates.DelegateWithManyParameters(AlertHelper.OnOkClick), null,
                                          new Delegates.DelegateWithManyParameters(AlertHelper.OnCancelClick), null,
										  AlertHelper.title,
										  AlertHelper.message,
                                          true,
                                          true);       
                
                NeedToExtendButtonRegion = false;

                if (hideOnClick)
                {
                    // The full-screen button is issued after the dialog, over the backdrop rect; a
                    // click on it takes the cancel path.
                    ButtonHelper.Button(windowRect, OnCancelClick);
                }
            }
            else
            {
                GuiMenuCommon.Draw.DrawConfirmation(new Delegates.DelegateWithManyParameters(AlertHelper.OnOkClick), null,
                                          AlertHelper.onCancelClick, null,
										  AlertHelper.title,
										  AlertHelper.message,
										  false,
                                          false);

                if (hideOnClick)
                {
                    ButtonHelper.Button(windowRect, OnOkClick);
                }
            }
        }
	}

    private static void DrawBigWindow()
    {
        // Shifts the OK button and the three link buttons up by the same amount, so they keep
        // their layout relative to each other.
        int deltaY = -123;
        DrawMainWindowMini(title);
        DrawWindowBackgroundAndText();

        GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(new Delegates.DelegateWithManyParameters(AlertHelper.OnOkClick), null,
                                          "Ok",
                                          120, 63,
                                          Consts.MainWindowLeftNotScaleFrom,
                                          Consts.MainWindowTopNotScaleFrom,
                                          Consts.MainWindowRightButtonLeftOffset,
                                          Consts.MainWindowRightButtonTopOffset + deltaY,
                                          TextAnchor.UpperCenter);
        GuiMenuCommon.Draw.DrawFacebookButton(true, deltaY);
        GuiMenuCommon.Draw.DrawSiteButton(true, deltaY);
        GuiMenuCommon.Draw.DrawFaqButton(true, deltaY);
    }


    /// <summary>
    /// Draws the mini window texture at its native pixel size, scaling only its position. The
    /// caption is skipped for a null or empty label.
    /// </summary>
    public static void DrawMainWindowMini(string label = null)
    {        
        Texture mainWindow = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowMini"];
        int x = AlertWindowWidth;
        int y = AlertWindowHeight;
        float width = mainWindow.width;
        float height = mainWindow.height;
        Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, y, (int)width,(int)height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        GUI.DrawTexture(position, mainWindow);

        const int captionOffset = 77;

        if (!string.IsNullOrEmpty(label))
        {            
            GuiMenuCommon.Draw.DrawWindowCaption(label, false, false, captionOffset + 7);
        }
    }



    private static void DrawWindowBackgroundAndText()
    {
        Texture backTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuDescriptionBack"];
        // The panel is 255 units high and 25 narrower than the main window; the message is centred
        // inside it.
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                   left: 135,
                                   top: 195,
                                   width: Consts.MainWindowWidth - 25,
                                   height: 255,
                                   leftFromNotScaleX: Consts.MainWindowLeftNotScaleFrom,
                                   topFromNotScaleY: Consts.MainWindowTopNotScaleFrom);

        GUI.DrawTexture(rect, backTexture);

        FontHelper.SetFontSize(FontSize.Pt30);
        // GUIStyle is a class, so setting alignment and colour changes the object LabelStyle
        // returns rather than a copy.
        GUIStyle style = StyleHelper.LabelStyle;
        style.alignment = TextAnchor.MiddleCenter;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        LabelHelper.GuiLabel(rect, message, style);               
    }

	public static void RemoveAlert()
	{
		AlertHelper.shouldDraw = false;
	}

	/// <summary>
	/// Returns true while Escape, Return or keypad Enter is held over a visible alert on a
	/// non-mobile OS. Actions fire only on key release, so one press acts once.
	/// </summary>
	public static bool Update()
	{
		bool result = false;
		// Keyboard handling is skipped on mobile, on an auto-loaded server and while GuiMenuMain
		// reports Enter pressed.
		if (!Version.IsMobileOs && AlertHelper.shouldDraw && !AutoLoadedServer.IsAutoLoadedServer && !GuiMenuMain.IsEnterKeyPressed)
		{
			if (Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Return) || Input.GetKey(KeyCode.KeypadEnter))
			{
				result = true;
			}
			// Escape cancels a confirmation but acknowledges a notification; Enter always means
			// OK.
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				if (AlertHelper.isConfirmation)
				{
					AlertHelper.OnCancelClick(null);
				}
				else
				{
					AlertHelper.OnOkClick(null);
				}
			}
			if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter))
			{
				AlertHelper.OnOkClick(null);
			}
		}
		// The countdown runs only outside a game, or inside one while the GUI object is active, so
		// it pauses while that GUI is hidden.
		if (AlertHelper.isAutoHide && AlertHelper.shouldDraw && (!DialogsHelper.IsInGame || (GameContent.Instance != null && GameContent.Instance.GuiObject != null && GameContent.Instance.GuiObject.active)))
		{
		    if (AlertHelper.isBigWindow)
		    {
                GuiMenuCommon.Draw.UpdateDescriptionSlider();		        
		    }
            // Example: hideAfter 3 at 60 frames per second expires after about 180 counted frames.
            AlertHelper.timeToHidePositive -= Time.deltaTime;
            if (AlertHelper.timeToHidePositive < 0f)
            {
                // Expiry hides the alert, arms the sentinel and stops auto-hide, then takes the
                // cancel path, so the stored cancel callback runs on timeout.
                AlertHelper.shouldDraw = false;
                AlertHelper.timeToHidePositive = 1000000f;
                AlertHelper.isAutoHide = false;
                AlertHelper.OnCancelClick(null);
            }
		}
		return result;
	}

    /// <summary>
    /// Affects only the next Hide call, whichever path makes it.
    /// </summary>
    public static void DontHideOnFirstClick()
    {
        AlertHelper.dontHideOnFirstClick = true;
    }

	/// <summary>
	/// Setting the timer to 1000000 marks the countdown as idle, so the next AddAlert takes its own
	/// delay.
	/// </summary>
	private static void Hide(object[] objects)
	{
	    if (!AlertHelper.dontHideOnFirstClick)
	    {
            AlertHelper.shouldDraw = false;
            AlertHelper.timeToHidePositive = 1000000f;
	    }
	    else
	    {
	        AlertHelper.dontHideOnFirstClick = false;
	    }
	}

	/// <summary>
	/// The objects argument is ignored; the callback always receives the parameters stored by
	/// AddAlert.
	/// </summary>
	private static void OnCancelClick(object[] objects)
	{
		if (AlertHelper.onCancelClick != null)
		{
			AlertHelper.onCancelClick(AlertHelper.parametersCancel);
		}
		AlertHelper.Hide(null);
	}

	private static void OnOkClick(object[] objects)
	{
		if (AlertHelper.onOkClick != null)
		{
			AlertHelper.onOkClick(AlertHelper.parametersOk);
		}
		AlertHelper.Hide(null);
	}
}
