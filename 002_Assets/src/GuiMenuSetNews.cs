/*
 * Lets the user type one news text for each of five languages and send them to the server after a
 * confirmation. The static array newsInDifferentLanguages holds the texts between frames: DrawBox
 * draws one text area per slot each GUI pass, and Clear empties every slot. Send opens an alert
 * that previews all texts, and the alert's confirm callback passes each slot to
 * NetworkManager.SetNews. Slot i always stands for the language (Language)i.
 */
using System;
using System.Text;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using UnityEngine;

public class GuiMenuSetNews
{
    private const int NumberOfLanguages = 5;

    /// <summary>
    /// Slot i belongs to the language whose enum value is i, so Language values 0 to 4 must line up
    /// with the five slots. DrawInput, AllNewsInOneString and GetNewsForLanguage all depend on that
    /// mapping.
    /// </summary>
    private static string[] newsInDifferentLanguages = new string[NumberOfLanguages];

    public static void Awake()
    {
        ClearNews();
    }

    public static void Back()
    {
        // The keyboard is hidden before leaving, because a text area may still have it open.
        IphoneKeyboardHelper.HideKeyboard();
        GuiMenuCommon.Click.OnBackClick(0.3f);
    }

    public static void OnGui()
    {
        DrawDialogName();
        DrawBox();
    }

    public static void Update()
    {
    }

    /// <summary>
    /// The objects argument is never read, so the ClearNews(null) call from the Clear button passes
    /// a null array without harm.
    /// </summary>
    private static void ClearNews(params object[] objects)
    {
        for (int i = 0; i < NumberOfLanguages; i++)
        {
            newsInDifferentLanguages[i] = string.Empty;
        }
    }

    private static void DrawDialogName()
    {
        string backText = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        GuiMenuCommon.Draw.DrawMainTopButton(backText, Back, true);
        GuiMenuCommon.Draw.DrawTitle("Set news");
    }

    private static void DrawBox()
    {
        GuiMenuCommon.Draw.DrawMainWindow("Set News");
        // The text areas are not drawn while any alert is showing, such as the send confirmation,
        // so their contents cannot change behind it.
        if (!AlertHelper.IsActive)
        {
            for (int i = 0; i < NumberOfLanguages; i++)
            {
                DrawInput(i);
            }
        }
        GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(delegate { SendNews(); }, null, "Send News", 780, 590, 780, 590, 0, 0, TextAnchor.UpperCenter);
        GuiMenuCommon.Draw.DrawLeftButtonOnAnyWindow(delegate { ClearNews(null); }, null, "Clear", 5, 590, 5, 590, 0, 0, TextAnchor.UpperCenter);
    }

    private static void DrawInput(int index)
    {
        FontHelper.SetFontSize(FontSize.Pt30);

        int left = 130;
        // Each language row is 100 units tall, with the label at top and the text box at top + 40.
        // For index 2, top = 73 + 200 = 273 and the box starts at 313.
        int top = 73 + index * 100;

        int mainWindowLeftForScaling = Consts.MainWindowLeftNotScaleFrom;
        int mainWindowTopForScaling = Consts.MainWindowTopNotScaleFrom;

        var language = (Language)index;
        string languageName = LanguageHelper.GetLanguageName(language);

        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 500, 100, mainWindowLeftForScaling, mainWindowTopForScaling);

        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        LabelHelper.GuiLabel(rect, languageName, style);

        var menuTextBox = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTextBox"];

        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 40, menuTextBox.width, menuTextBox.height,
                                         mainWindowLeftForScaling, mainWindowTopForScaling);
        GUI.DrawTexture(rect, menuTextBox);

        FontHelper.SetFontSize(FontSize.Pt18);
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 40, menuTextBox.width, 80,
                                         mainWindowLeftForScaling, mainWindowTopForScaling);
        // The text area returns the edited text on every pass, and it is stored straight back into
        // the slot. The Replace runs on each pass too, so a typed "TYPE" is kept as "TyPE".
        newsInDifferentLanguages[index] = GUI.TextArea(rect, newsInDifferentLanguages[index], style).Replace("TY", "Ty");
    }

    private static void SendNews(params object[] objects)
    {
        AlertHelper.AddAlert("Do you really want to send news?", AllNewsInOneString(), true, SendMessagesToTheServer);
    }

    private static string AllNewsInOneString()
    {
        var stringBuilder = new StringBuilder();
        for (int i = 0; i < NumberOfLanguages; i++)
        {
            // The news text comes first and the enum name follows in brackets. For example, "Hi"
            // in the English slot becomes "Hi(English)" plus a newline.
            stringBuilder.AppendFormat("{1}({0})\n", ((Language)i).ToString(), newsInDifferentLanguages[i]);
        }
        return stringBuilder.ToString();
    }

    private static void SendMessagesToTheServer(params object[] objects)
    {
        // The argument order, English, Russian, German, French, Spanish, must match the parameter
        // order of SetNews.
        NetworkManager.SetNews(GetNewsForLanguage(Language.English), GetNewsForLanguage(Language.Russian), GetNewsForLanguage(Language.German),
                               GetNewsForLanguage(Language.French), GetNewsForLanguage(Language.Spanish));
    }

    private static string GetNewsForLanguage(Language language)
    {
        // The enum value is used directly as the array index, so a Language value outside 0 to 4
        // throws IndexOutOfRangeException.
        return newsInDifferentLanguages[(int)language];
    }
}
