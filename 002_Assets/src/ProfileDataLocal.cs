/*
 * Keeps the local player profile as a string-to-string dictionary. The dictionary is deserialized
 * lazily from XML read from player prefs, or from a fixed empty profile when running as an
 * auto-loaded server. Reads go through ProfileDataDictionary, then ProfileXmlNode, then Xml, each
 * cached on first use. ProfileData's setters update the dictionary and, only when the value
 * changes, call SynchronizeWithPlayerPrefs. That call regenerates the XML, stores it and drops the
 * cached node so it is rebuilt from the new text.
 */
using System.Collections.Generic;
using System.Xml;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Network;
using Scripts.Utils;

public static class ProfileDataLocal
{
    /// <summary>
    /// Used in place of stored data when running as an auto-loaded server.
    /// </summary>
    private const string AutoLoadedServerDefaultProfile = "<?xml version=\"1.0\" encoding=\"utf-8\"?><profile><data></data></profile>";
    private const string KeyData = "data";

    /// <summary>
    /// Cached by ProfileDataDictionary and never reset, so after first use it stays the source of
    /// truth.
    /// </summary>
    private static Dictionary<string, string> profileData;
    private static XmlNode profileXmlNode;
    private static string xml;

    public static Dictionary<string, string> ProfileDataDictionary
    {
        get { return profileData ?? (profileData = PlayerProfileHelper.DeserializeProfileData(ProfileXmlNode)); }
    }

    /// <summary>
    /// When true, SynchronizeWithPlayerPrefs returns without writing, so changes stay in memory
    /// only.
    /// </summary>
    public static bool SynchronizeWithPlayerPrefsOnDemandOnly { get; set; }

    private static XmlNode ProfileXmlNode
    {
        get { return profileXmlNode ?? (profileXmlNode = PlayerProfileHelper.GetProfileXmlNode(Xml)); }
    }

    private static string Xml
    {
        get
        {
            // Null means not yet loaded; once read, the text is cached, so player prefs are read
            // only once.
            if (xml == null)
            {
                if (AutoLoadedServer.IsAutoLoadedServer)
                {
                    xml = AutoLoadedServerDefaultProfile;
                }
                else
                {
                    xml = PlayerPrefsHelper.GetString(KeyData, string.Empty, true);
                }
            }
            return xml;
        }
        set
        {
            xml = value;

            // Auto-loaded servers keep the new XML in memory only.
            if (!AutoLoadedServer.IsAutoLoadedServer)
            {
                PlayerPrefsHelper.SetString(KeyData, value, true);
            }
        }
    }


    public static void SynchronizeWithPlayerPrefs()
    {
        if (!SynchronizeWithPlayerPrefsOnDemandOnly)
        {
            // Assigning through the Xml property stores the text; clearing profileXmlNode
            // afterwards makes the next ProfileXmlNode read parse the new XML, while the
            // dictionary itself is kept.
            Xml = PlayerProfileHelper.GenerateDataXmlForStorringOnPlayerPrefs(ProfileDataDictionary);
            profileXmlNode = null;
        }
    }

    /// <summary>
    /// Typed accessors over ProfileDataDictionary, each bound to a key and a default from the
    /// nested Keys and Defaults classes.
    /// </summary>
    public static class ProfileData
    {

        public static string GameCenterMessages
        {
            get { return GetString(Keys.GameCenterMessagesKey, Defaults.GameCenterMessagesDefault); }
            set { SetString(Keys.GameCenterMessagesKey, value, Defaults.GameCenterMessagesDefault); }
        }

        public static string LastReadNews
        {
            get { return GetString(Keys.LastReadNewsKey, string.Empty); }
            set { SetString(Keys.LastReadNewsKey, value, string.Empty); }
        }

        public static bool IsTransferPaid
        {
            get { return GetBool(Keys.IsTransferPaidKey, Defaults.IsTransferPaidDefault); }
            set { SetBool(Keys.IsTransferPaidKey, value, Defaults.IsTransferPaidDefault); }
        }

        public static string TransferCode
        {
            get { return GetString(Keys.TransferCodeKey, Defaults.TransferCodeDefault); }
            set { SetString(Keys.TransferCodeKey, value, Defaults.TransferCodeDefault); }
        }

        public static bool IsNewGameStartedAfterTransfer
        {
            get { return GetBool(Keys.IsNewGameStartedAfterTransferKey, Defaults.IsNewGameStartedAfterTransferDefault); }
            set { SetBool(Keys.IsNewGameStartedAfterTransferKey, value, Defaults.IsNewGameStartedAfterTransferDefault); }
        }

        public static class Defaults
        {
            public const string GameCenterMessagesDefault = "";
            public const string TransferCodeDefault = "";
            public const bool IsTransferPaidDefault = false;
            public const bool IsNewGameStartedAfterTransferDefault = false;
        }

        public static class Keys
        {
            public const string GameCenterMessagesKey = "gcm";
            public const string LastReadNewsKey = "lrn";
            public const string IsTransferPaidKey = "itp";
            public const string TransferCodeKey = "tc";
            public const string IsNewGameStartedAfterTransferKey = "ngs";
        }

        #region Private methods

        /// <summary>
        /// Only a stored "1" reads as true; any other number, or text that doesn't parse, reads as
        /// false, and the default applies only when the key is missing.
        /// </summary>
        private static bool GetBool(string key, bool defaultValue = false)
        {
            if (ProfileDataDictionary.ContainsKey(key))
            {
                var valueAsInt = 0;
                int.TryParse(ProfileDataDictionary[key], out valueAsInt);
                return valueAsInt == 1;
            }
            return defaultValue;
        }

        /// <summary>
        /// A key that exists but doesn't parse gives 0, not defaultValue, because TryParse zeroes
        /// its out value on failure.
        /// </summary>
        private static float GetFloat(string key, float defaultValue = 0)
        {
            if (ProfileDataDictionary.ContainsKey(key))
            {
                float value;
                float.TryParse(ProfileDataDictionary[key], out value);
                return value;
            }
            return defaultValue;
        }

        private static int GetInt(string key, int defaultValue = 0)
        {
            if (ProfileDataDictionary.ContainsKey(key))
            {
                int value;
                int.TryParse(ProfileDataDictionary[key], out value);
                return value;
            }
            return defaultValue;
        }

        private static string GetString(string key, string defaultValue)
        {
            return ProfileDataDictionary.ContainsKey(key) ? ProfileDataDictionary[key] : defaultValue;
        }

        private static void SetBool(string key, bool value, bool defaultValue = false)
        {
            // The check runs before the write so it sees the old value. With the key missing and a
            // default of false, setting false adds "0" to the dictionary but triggers no sync, so
            // the entry reaches player prefs only with the next write that changes a value.
            var differentToPrevious = value != GetBool(key, defaultValue);
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value ? "1" : "0";
            }
            else
            {
                ProfileDataDictionary.Add(key, value ? "1" : "0");
            }

            if (differentToPrevious)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        private static void SetFloat(string key, float value, float defaultValue = 0)
        {
            var differentToPrevious = value != GetFloat(key, defaultValue);
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value.ToString();
            }
            else
            {
                ProfileDataDictionary.Add(key, value.ToString());
            }
            if (differentToPrevious)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        private static void SetInt(string key, int value, int defaultValue = 0)
        {
            var differentToPrevious = value != GetInt(key, defaultValue);
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value.ToString();
            }
            else
            {
                ProfileDataDictionary.Add(key, value.ToString());
            }
            if (differentToPrevious)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        private static void SetString(string key, string value, string defaultValue)
        {
            // String != compares contents, so assigning an equal string causes no sync.
            var differentToPrevious = value != GetString(key, defaultValue);
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value;
            }
            else
            {
                ProfileDataDictionary.Add(key, value);
            }
            if (differentToPrevious)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        #endregion Private methods
    }
}
