/*
 * A text entry box that its owner draws each GUI pass: a framed panel with a caption, the text, a
 * hint, and OK and optional Cancel buttons. On desktop the text is edited in a focused
 * GUI.TextField, and Enter or Escape act as OK or Cancel. On mobile the field is a label with tap
 * buttons that open an iPhoneKeyboard, whose text is copied back every pass until it reports done,
 * which counts as OK. OK and Cancel both hide the keyboard and then call the delegate given to the
 * constructor with its stored arguments; nothing is drawn while the text is null.
 */
using System;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

public class InputBox
{
    private readonly string caption;
    private readonly string hint;
    private readonly int maxTextLength;
    private readonly string buttonLabel;
    /// <summary>
    /// Called on OK, Enter or keyboard done with onTextEnteredArgs; it is invoked without a null
    /// check, so it must be supplied.
    /// </summary>
    private readonly Delegates.DelegateWithManyParameters onTextEntered;
    private readonly object[] onTextEnteredArgs;
    /// <summary>
    /// Optional: when null, the Cancel button is not drawn and Escape only hides the keyboard.
    /// </summary>
    private readonly Delegates.DelegateWithManyParameters onCanceled;
    private readonly object[] onCanceledArgs;

    /// <summary>
    /// Current text, processed and clipped to maxTextLength every pass; null suppresses all drawing
    /// and input handling.
    /// </summary>
    private string text;
    /// <summary>
    /// True while the on-screen keyboard should be shown and its text read back.
    /// </summary>
    private bool isKeyboardBeingShowing;
    /// <summary>
    /// Asks the next DrawIphoneKeyboard call to open a keyboard; cleared as soon as it has opened
    /// one.
    /// </summary>
    private bool needToOpenKeyboard;
    private iPhoneKeyboard keyboard;

    /// <summary>
    /// needToShowKeyboard sets both keyboard flags, so the first OnGui pass opens the keyboard
    /// without a tap.
    /// </summary>
    public InputBox(string text,
                    string caption,
                    string hint,
                    int maxTextLength,
                    string buttonLabel,
                    Delegates.DelegateWithManyParameters onTextEntered,
                    object[] onTextEnteredArgs,
                    Delegates.DelegateWithManyParameters onCanceled,
                    object[] onCanceledArgs,
                    bool needToShowKeyboard)
    {
        this.text = text;
        this.caption = caption;
        this.hint = hint;
        this.maxTextLength = maxTextLength;
        this.buttonLabel = buttonLabel;
        this.onTextEntered = onTextEntered;
        this.onTextEnteredArgs = onTextEnteredArgs;
        this.onCanceled = onCanceled;
        this.onCanceledArgs = onCanceledArgs;

        this.isKeyboardBeingShowing = needToShowKeyboard;
        this.needToOpenKeyboard = needToShowKeyboard;
    }

    public string Text
    {
        // Returns the text processed with the true flag, while OnGui stores it processed with
        // false; maxTextLength applies in both.
        get { return StringHelper.ProcessString(text, true, maxTextLength); }
    }

    public void OnGui()
    {
        if (text != null)
        {
            FontHelper.SetFontSize(FontSize.Pt30);

            int left = 110;
            int top = 200;

            Texture boxTexture =
                CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuProfileItem"];
            // The scaling reference point is the horizontal centre of the box texture, and it is
            // passed to every child rect so they stay aligned with the panel.
            int leftNotScaleFrom = left + (boxTexture.width / 2);
            Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                        left,
                                                        top,
                                                        boxTexture.width,
                                                        boxTexture.height,
                                                        leftNotScaleFrom,
                                                        top);
            GUI.DrawTexture(position, boxTexture);

            DrawCaption(left, top, boxTexture.width - 45, leftNotScaleFrom);
            DrawTextBox(left, top, leftNotScaleFrom);
            DrawButtons(left, top, leftNotScaleFrom);       
            
            // Keyboard handling runs after drawing, so text read from the keyboard this pass is
            // processed and, if the keyboard finished, submitted as OK.
            bool keyboardDone = DrawIphoneKeyboard();
            ProcessString(keyboardDone);

            HandlePcKeyboardEvents();
        }
    }

    public void Update()
    {
    }

    /// <summary>
    /// Only sets flags; the keyboard opens on the next OnGui pass in DrawIphoneKeyboard. It is also
    /// the tap handler of the mobile text area.
    /// </summary>
    public void ShowKeyboard()
    {
        isKeyboardBeingShowing = true;
        needToOpenKeyboard = true;
    }

    /// <summary>
    /// After clearing, the hint is drawn in place of the text.
    /// </summary>
    public void ClearText()
    {
        text = string.Empty;
    }

    /// <summary>
    /// Clears both flags so no new keyboard opens, and deactivates the current keyboard if one was
    /// opened; the keyboard reference itself is kept.
    /// </summary>
    public void HideKeyboard()
    {
        isKeyboardBeingShowing = false;
        needToOpenKeyboard = false;

        if (keyboard != null) 
            keyboard.active = false;
    }

    private void DrawCaption(int left, int top, int width, int leftNotScaleFrom)
    {
        int pictureTop = top + Consts.ProfileItemFirstLineTopOffset;

        Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                    left,
                                                    pictureTop,
                                                    width,
                                                    100,
                                                    leftNotScaleFrom,
                                                    top);

        GUIStyle style = GuiMenuManager.Instance.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.UpperRight;

        if (caption != null) 
            LabelHelper.GuiLabel(position, caption, style);
    }

    private void DrawTextBox(int left, int top, int leftNotScaleFrom)
    {
        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        style.alignment = TextAnchor.UpperLeft;

        int pictureLeft = left + 20;
        int pictureTop = top + Consts.ProfileItemSecondLineTopOffset - 2;
        int unscaledWidth = 550;

        Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                            pictureLeft,
                                                            pictureTop,
                                                            unscaledWidth,
                                                            40,
                                                            leftNotScaleFrom,
                                                            top);
        // The hint appears only while the text is empty and a hint exists, drawn in dark blue on
        // the same style.
        if (String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(hint))
        {
            style.normal.textColor = ColorHelper.DarkBlueColor;
            LabelHelper.GuiLabel(position, hint, style);
        }

        // On mobile the text is a plain label. A tap on it, or on a larger area around it (430 by
        // 250 units, starting 50 to the left and 100 above), asks for the keyboard.
        if (Version.IsMobileOs)
        {
            LabelHelper.GuiLabel(position, text, style);

            ButtonHelper.Button(position, ShowKeyboard);

            position = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                   pictureLeft - 50,
                                                   pictureTop - 100,
                                                   430,
                                                   250,
                                                   leftNotScaleFrom,
                                                   top);

            ButtonHelper.Button(position, ShowKeyboard);
        }
        else
        {
            // The control is named and focused on every pass so the desktop field keeps keyboard
            // focus; GUI.TextField itself caps input at maxTextLength.
            GUI.SetNextControlName("TEXTBOX");
            text = GUI.TextField(position, text, maxTextLength, style);
            GUI.FocusControl("TEXTBOX");
        }
    }

    private void DrawButtons(int left, int top, int leftNotScaleFrom)
    {
        DrawCancelButton(left, top, leftNotScaleFrom);
        DrawOkButton(left, top, leftNotScaleFrom);
    }

    private void DrawCancelButton(int left, int top, int leftNotScaleFrom)
    {
        if (onCanceled != null)
        {
            string buttonLabel = LocalizationManager.ToLocalizedString(LocalizationKey.Cancel);
            GuiMenuCommon.Draw.DrawRightLeftButtonOnAnyWindow(OnCancelClick,
                                                              null,
                                                              buttonLabel,
                                                              left,
                                                              top,
                                                              leftNotScaleFrom,
                                                              top,
                                                              Consts.ProfileItemRightLeftButtonLeftOffset,
                                                              105,
                                                              TextAnchor.UpperCenter);
        }
    }

    private void DrawOkButton(int left, int top, int leftNotScaleFrom)
    {
        GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(OnOkClick,
                                                      null,
                                                      buttonLabel,
                                                      left,
                                                      top,
                                                      leftNotScaleFrom,
                                                      top,
                                                      Consts.ProfileItemRightButtonLeftOffset,
                                                      105,
                                                      TextAnchor.UpperCenter,
                                                      true);
    }

    /// <summary>
    /// Opens the keyboard once when asked, then each pass truncates its text to maxTextLength and
    /// copies it into text. It returns true only on the pass where the keyboard reports done, and
    /// stops reading the keyboard after that.
    /// </summary>
    private bool DrawIphoneKeyboard()
    {
        bool keyboardDone = false;
        if (isKeyboardBeingShowing)
        {
            if (needToOpenKeyboard)
            {
                // The ASCII-capable keyboard is used only in the Profile dialog, or in the Game
                // Center dialog while a name is being created or changed; every other case uses
                // the default type.
                if ((DialogsHelper.CurrentDialog == GameDialog.GameCenter &&
                     GuiMenuGameCenter.IsCreatingOrChangingName)
                    || DialogsHelper.CurrentDialog == GameDialog.Profile)
                {
                    keyboard = iPhoneKeyboard.Open(text, iPhoneKeyboardType.ASCIICapable, true, false, false, false, hint);
                }
                else
                {
                    keyboard = iPhoneKeyboard.Open(text, iPhoneKeyboardType.Default, true, false, false, false, hint);
                }

                needToOpenKeyboard = false;
            }

            if (keyboard != null)
            {
                // With maxTextLength 12, a 15-character entry is cut to its first 12 characters
                // inside the keyboard itself, so the limit also shows in the keyboard.
                if (keyboard.text.Length > maxTextLength)
                    keyboard.text = keyboard.text.Substring(0, maxTextLength);

                text = keyboard.text;
                if (keyboard.done)
                {
                    isKeyboardBeingShowing = false;
                    keyboardDone = true;
                }
            }
        }
        return keyboardDone;
    }

    private void ProcessString(bool keyboardDone)
    {
        // Runs every pass, so text from either the keyboard or the text field is processed and
        // kept within maxTextLength before any submission.
        text = StringHelper.ProcessString(text, false, maxTextLength);

        if (keyboardDone)
            OnOkClick();
        
    }

    private void HandlePcKeyboardEvents()
    {
        if (!Version.IsMobileOs)
        {
            // Fires only on the key-down event with these key codes during OnGui, so each press
            // is handled once.
            if (Event.current.type == EventType.KeyDown &&
                (Event.current.keyCode == KeyCode.KeypadEnter || Event.current.keyCode == KeyCode.Return))
                OnOkClick();

            // Escape cancels even when onCanceled is null; in that case only the keyboard is
            // hidden.
            if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
                OnCancelClick();
        }
    }

    /// <summary>
    /// Hides the keyboard first, then reports with the stored arguments rather than the text
    /// itself.
    /// </summary>
    private void OnOkClick()
    {
        HideKeyboard();
        onTextEntered(onTextEnteredArgs);
    }

    /// <summary>
    /// Overload matching the button delegate signature; the arguments are ignored.
    /// </summary>
    private void OnOkClick(object[] objects)
    {
        OnOkClick();
    }

    private void OnCancelClick()
    {
        HideKeyboard();

        if (onCanceled != null)
            onCanceled(onCanceledArgs);
    }

    private void OnCancelClick(object[] objects)
    {
        OnCancelClick();
    }
}
