/*
 * Maps the profile's language to a position on a 0-to-1 slider and back, so DrawLanguageSlider can
 * show the current language and store whatever the user drags to. Each language has a fixed rank
 * from 1 to 7 in GetLanguageNumber. The slider position is (rank - 1) / 6, and the reverse mapping
 * picks the highest rank whose threshold (rank - 1) / 7 the value reaches. SetDefaultLanguage
 * seeds the profile from the operating system language.
 */
using System;
using Assets.Scripts.Localization;
using UnityEngine;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;

public static class LanguageHelper
{
    /// <summary>
    /// Count of ranks in GetLanguageNumber; both float conversions depend on it.
    /// </summary>
    private const int NumberOfLanguages = 7;

    public static void DrawLanguageSlider(int top, int left, bool isLong = false, bool isBigThumb = false)
    {
        var currentSliderValue = GetLanguageFloatValue(Profile.ProfileData.Language);
        var name = LocalizationManager.ToLocalizedString(LocalizationKey.Language);
        var file = GetLanguageName(Profile.ProfileData.Language);

        Draw.DrawSlider(left
            , top
            , name
            , file
            , ref currentSliderValue
            , 0
            , 1
            , isLong
            , isBigThumb
            , null
            , true
            , false);

        // The value is written back on every call, snapping any dragged position to a single
        // language.
        Profile.ProfileData.Language = GetLanguageByFloatValue(currentSliderValue);
    }

    public static void SetDefaultLanguage()
    {
        // English is the fallback for any system language not matched below.
        Profile.ProfileData.Language = Language.English;
        // Russian, Belarusian, Ukrainian and Serbo-Croatian system languages all select Russian.
        if (Application.systemLanguage == SystemLanguage.Russian ||
            Application.systemLanguage == SystemLanguage.Belarusian ||
            Application.systemLanguage == SystemLanguage.Ukrainian ||
            Application.systemLanguage == SystemLanguage.SerboCroatian)
        {
            Profile.ProfileData.Language = Language.Russian;
        }
        else if (Application.systemLanguage == SystemLanguage.German)
        {
            Profile.ProfileData.Language = Language.German;
        }
        else if (Application.systemLanguage == SystemLanguage.French)
        {
            Profile.ProfileData.Language = Language.French;
        }
        else if (Application.systemLanguage == SystemLanguage.Spanish)
        {
            Profile.ProfileData.Language = Language.Spanish;
        }
        else if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            Profile.ProfileData.Language = Language.Chinese;
        }
        else if (Application.systemLanguage == SystemLanguage.Korean)
        {
            Profile.ProfileData.Language = Language.Korean;
        }
    }

    private static Language GetLanguageByFloatValue(float languageFloatValue)
    {
        var language = Language.English;

        // Starts from English, the rank-1 default for values below 1/7, and checks ranks 2 to 7 in
        // rising order so the last threshold reached wins. For example 0.5, French's position
        // (3/6), reaches 3/7 ≈ 0.43 but not 4/7 ≈ 0.57, so it yields French.
        for (int i = 1; i < NumberOfLanguages; i++)
        {
            var currentLanguage = GetLanguageByNumber(i + 1);
            if (languageFloatValue >= (GetLanguageNumber(currentLanguage) - 1) / (float)NumberOfLanguages)
            {
                language = currentLanguage;
            }
        }

        return language;
    }

    private static Language GetLanguageByNumber(int number)
    {
        var defaultLanguage = Language.English;

        // Returns the first enum value, in enum order, whose rank equals number, or English when
        // none does.
        foreach (Language function in Enum.GetValues(typeof(Language)))
        {
            if (GetLanguageNumber(function) == number)
            {
                defaultLanguage = function;
                break;
            }
        }

        return defaultLanguage;
    }

    private static float GetLanguageFloatValue(Language language)
    {
        // Rank 1 gives 0 and rank 7 gives 1, so the seven languages sit at steps of 1/6 across the
        // slider.
        return (GetLanguageNumber(language) - 1) / (NumberOfLanguages - 1f);
    }

    public static string GetLanguageName(Language language)
    {
        string result;

        switch (language)
        {
            case Language.English:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.English);
                break;
            case Language.Russian:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Russian);
                break;
            case Language.French:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.French);
                break;
            case Language.German:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.German);
                break;
            case Language.Spanish:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Spanish);
                break;
            // Chinese, Korean and any unlisted value are shown by their enum name rather than a
            // localized string.
            case Language.Chinese:
            case Language.Korean:
            default:
                result = language.ToString();
                break;
        }

        return result;
    }

    private static int GetLanguageNumber(Language language)
    {
        int result;

        switch (language)
        {
            case Language.English:
                result = 1;
                break;
            case Language.Russian:
                result = 2;
                break;
            case Language.German:
                result = 3;
                break;
            case Language.French:
                result = 4;
                break;
            case Language.Spanish:
                result = 5;
                break;
            case Language.Chinese:
                result = 6;
                break;
            case Language.Korean:
                result = 7;
                break;
            // Unlisted languages share English's rank 1 and so sit at the slider's start.
            default:
                result = 1;
                break;
        }

        return result;
    }
}
