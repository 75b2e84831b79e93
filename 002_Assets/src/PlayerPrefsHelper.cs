using UnityEngine;

/// <summary>
/// Texts kept in the engine's PlayerPrefs.
/// </summary>
public static class PlayerPrefsHelper
{
    /// <summary>
    /// With emptyAsMissing an empty stored text gives defaultValue, as a missing key does.
    /// </summary>
    public static string GetString(string key, string defaultValue, bool emptyAsMissing)
    {
        string value = PlayerPrefs.GetString(key, defaultValue);
        return emptyAsMissing && string.IsNullOrEmpty(value) ? defaultValue : value;
    }

    /// <summary>
    /// With saveImmediately the preferences are written to disk at once rather than on quit.
    /// </summary>
    public static void SetString(string key, string value, bool saveImmediately)
    {
        PlayerPrefs.SetString(key, value);
        if (saveImmediately)
        {
            PlayerPrefs.Save();
        }
    }
}
