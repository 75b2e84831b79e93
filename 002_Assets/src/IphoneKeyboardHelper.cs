/*
 * Static version of InputBox's keyboard handling, for one shared on-screen keyboard. ShowKeyboard
 * sets flags, and a caller invoking DrawIphoneKeyboard each GUI pass opens the keyboard once,
 * receives its text (truncated to maxTextLength) through the ref parameter, and gets true on the
 * pass it is done. All callers share this one state, so only one such keyboard is tracked at a
 * time.
 */
using Assets.Scripts.Localization;
using UnityEngine;

public static class IphoneKeyboardHelper
{
    private static bool isKeyboardBeingShowing;
    private static bool needToOpenKeyboard;
    private static iPhoneKeyboard keyboard;

    public static bool IsKeyboardBeingShowing
    {
        get { return isKeyboardBeingShowing; }
    }

    public static bool DrawIphoneKeyboard(ref string text, string hint, int maxTextLength, bool numericOnlyKeyboard)
    {
        bool keyboardDone = false;
        // NumberPad when numeric input is requested; otherwise Default, switched to ASCIICapable
        // in the Profile dialog or while a Game Center name is being edited.
        iPhoneKeyboardType keyboardType = numericOnlyKeyboard ? iPhoneKeyboardType.NumberPad : iPhoneKeyboardType.Default;

        if (!numericOnlyKeyboard)
        {
            if ((DialogsHelper.CurrentDialog == GameDialog.GameCenter && GuiMenuGameCenter.IsCreatingOrChangingName)
                || DialogsHelper.CurrentDialog == GameDialog.Profile)
            {
                keyboardType = iPhoneKeyboardType.ASCIICapable;
            }
        }

        if (isKeyboardBeingShowing)
        {
            if (needToOpenKeyboard)
            {
                keyboard = iPhoneKeyboard.Open(text, keyboardType, true, false, false, false, hint);

                needToOpenKeyboard = false;
            }

            if (keyboard != null)
            {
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

    public static void ShowKeyboard()
    {
        isKeyboardBeingShowing = true;
        needToOpenKeyboard = true;
    }
    public static void HideKeyboard()
    {
        isKeyboardBeingShowing = false;
        needToOpenKeyboard = false;

        if (keyboard != null) 
            keyboard.active = false;
    }
}
