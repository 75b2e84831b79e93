/*
 * Keeps the player's profile in memory and persists it as one XML string in PlayerPrefs under the
 * key "profile". The string is read lazily and parsed into a cached XmlNode. The pilot list and a
 * flat key-to-string settings dictionary are each deserialized once from that node, and
 * ProfileData exposes typed settings over the dictionary. SynchronizeWithPlayerPrefs writes
 * changes back by rebuilding the whole XML from the in-memory pilots, the dictionary and the
 * prices in the current node, then drops only the parsed node. While
 * SynchronizeWithPlayerPrefsOnDemandOnly is set, those writes are deferred and Update flushes them
 * on a timer.
 */
using Assets.Scripts.Device;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Network;
using Assets.Scripts.World.Players.PilotData;
using Irrelevant.Assets.Scripts.Utils;
using Scripts.Utils;
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityUtils;

public static class Profile
{
    #region CONSTANTS

    /// <summary>
    /// Profile used instead of PlayerPrefs when AutoLoadedServer.IsAutoLoadedServer is true: one
    /// selected pilot with a single helicopter, plus a data element whose attribute names match
    /// ProfileData.Keys (aa, ahs, lang and so on). It is never written to PlayerPrefs, because the
    /// Xml setter skips PlayerPrefs on such a server.
    /// </summary>
    private const string AutoLoadedServerDefaultProfile = "<?xml version=\"1.0\" encoding=\"utf-8\"?><profile>\r\n  <pilots>\r\n    <pilot selected=\"\" name=\"Server\" money=\"5000\" xp=\"0\" frags=\"0\" cs=\"0\" ds=\"0\" fob=\"0\" fop=\"0\" fsec=\"0\">\r\n      <helicopters>\r\n        <helicopter selected=\"\" model=\"0\" wear=\"0.9801\" fsec=\"0\">\r\n          <upgrades></upgrades>\r\n        </helicopter>\r\n      </helicopters>\r\n      <missions>\r\n        <mission key=\"Learning\" level=\"50\"></mission>\r\n      </missions>\r\n    </pilot>\r\n  </pilots>\r\n  <data aa=\"-0.65\" ahs=\"3.5\" avs=\"2.5\" cx=\"0\" cy=\"0\" cz=\"0\" ct=\"0\" lang=\"0\" mus=\"0.97\" sound=\"0.37\" news=\"1\" synch=\"8/31/2011 1:04:19 PM\"></data>\r\n</profile>";
    private const string KeyProfile = "profile";
    /// <summary>
    /// Seconds between deferred flushes in Update while SynchronizeWithPlayerPrefsOnDemandOnly is
    /// true.
    /// </summary>
    private const float TimeToStoreToPlayerPrefs = 10f;

    #endregion

    #region FIELDS

    /// <summary>
    /// Cached selected pilot, filled lazily by the Pilot getter; ClearPilot and Restore null it so
    /// that the next read scans Pilots again.
    /// </summary>
    private static PilotData currentPilot;
    /// <summary>
    /// Deserialized once from ProfileXmlNode and then kept as the in-memory state that every later
    /// save serializes; ResetCachedData leaves it alone and only Restore clears it.
    /// </summary>
    private static List<PilotData> pilots;
    /// <summary>
    /// Same lifetime as pilots: loaded once and kept across saves until Restore.
    /// </summary>
    private static Dictionary<string, string> profileData;
    private static readonly ActionTimer storeToPlayerPrefsTimer = new ActionTimer(TimeToStoreToPlayerPrefs);
    /// <summary>
    /// Parsed form of xml, set to null after every write so the next read reparses the stored
    /// string.
    /// </summary>
    private static XmlNode profileXmlNode;
    /// <summary>
    /// Raw profile XML; null means it has not yet been loaded from PlayerPrefs or from the server
    /// default.
    /// </summary>
    private static string xml;

    #endregion

    #region PILOTS

    /// <summary>
    /// Finds the selected pilot in Pilots by Equals. With no match it falls back to the last index,
    /// so three pilots and none selected gives 2, and an empty list gives -1. If several entries
    /// match, the loop keeps the last one.
    /// </summary>
    public static int IndexOfPilot
    {
        get
        {
            int index = Pilots.Count - 1;
            for (int i = 0; i < Pilots.Count; i++)
            {
                if (Pilot != null && Pilot.Equals(Pilots[i]))
                {
                    index = i;
                }
            }
            return index;
        }
    }

    public static bool NoPilots
    {
        get
        {
            return PilotsCount == 0;
        }
    }

    /// <summary>
    /// The getter scans only on a cache miss, and the last pilot with IsSelected set wins. With
    /// none selected it returns null and scans again on every read. The setter clears every flag,
    /// selects the value, then saves with selection repair; that save still does nothing while
    /// saves are deferred.
    /// </summary>
    public static PilotData Pilot
    {
        get
        {
            if (currentPilot == null)
            {
                foreach (PilotData pilot in Pilots)
                {
                    if (pilot.IsSelected)
                    {
                        currentPilot = pilot;
                    }
                }
            }
            return currentPilot;
        }

        set
        {
            foreach (PilotData pilot in Pilots)
            {
                pilot.IsSelected = false;
            }
            value.IsSelected = true;
            currentPilot = value;
            SynchronizeWithPlayerPrefs(true);
        }
    }

    /// <summary>
    /// First access forces Xml and ProfileXmlNode to load. The list returned is the same object
    /// that later saves serialize, so edits made to it directly reach storage on the next
    /// SynchronizeWithPlayerPrefs.
    /// </summary>
    public static List<PilotData> Pilots
    {
        get
        {
            if (pilots == null)
            {
                pilots = PilotData.Deserialize(ProfileXmlNode);
            }
            return pilots;
        }
    }

    public static int PilotsCount
    {
        get
        {
            return Pilots.Count;
        }
    }

    #endregion

    #region PROFILE DATA

    /// <summary>
    /// Map from ProfileData.Keys values to text values, loaded once from the profile node; every
    /// ProfileData getter and setter goes through it.
    /// </summary>
    public static Dictionary<string, string> ProfileDataDictionary
    {
        get
        {
            if (profileData == null)
            {
                profileData = PlayerProfileHelper.DeserializeProfileData(ProfileXmlNode);
            }
            return profileData;
        }
    }

    /// <summary>
    /// Typed settings over ProfileDataDictionary. Getters return the default when a key is absent.
    /// Setters store the value as text and save only if it differs from what the getter returned.
    /// Several setters also push the new value into audio, graphics, fonts or networking.
    /// </summary>
    public static class ProfileData
    {
        #region DEFAULTS

        public static class Defaults
        {
            #region FIELDS

            public const bool UseVibrationDefault = true;

            public const float AccelerometerAngleDefault = -0.65f;
            public const float AccelerometerHorizontalSensitivityDefault = 3.5f;
            /// <summary>
            /// Equals 2.5, one below the horizontal default.
            /// </summary>
            public const float AccelerometerVerticalSensitivityDefault = AccelerometerHorizontalSensitivityDefault - 1;
            public const int ControlTypeDefault = 0;
            public const float JoystickSensitivityDefault = 0.5f;
            public const Language LanguageDefault = Language.English;
            public const float MouseSensitivityDefault = 0.5f;
            public const float MusicVolumeDefault = 0.5f;
            public const float SoundVolumeDefault = 0.5f;
            public const bool UseHitEffectsDefault = true;
            public const bool HideChatDefault = false;
            public const bool HideFacebookDefault = false;
            public const CameraState CameraViewDefault = CameraState.ThirdPerson;
            public const bool IsDolphinDownloadedDefault = false;
            public const bool IsHelipediaDownloadedDefault = false;

            #endregion

            #region PROPERTIES

            /// <summary>
            /// Depends on the running device, so unlike the constants above it is evaluated on
            /// every read.
            /// </summary>
            public static WaterReflectionLevel WaterReflectionLevelDefault
            {
                get { return Version.IsHdCapable ? WaterReflectionLevel.Simple : WaterReflectionLevel.Sky; }
            }

            public static bool UseFlaresDefault
            {
                get { return Version.IsHdCapable; }
            }

            /// <summary>
            /// Android picks a region from the stored language: English gives American, any
            /// other language gives Europe. Every other platform gets Auto. Reading this calls the
            /// Language getter.
            /// </summary>
            public static RegionalServerType RegionalServerTypeDefault
            {
                get
                {
                    var type = (ProfileData.Language == global::Language.English ? RegionalServerType.American : RegionalServerType.Europe);
                    if (!Version.IsAndroid)
                    {
                        type = RegionalServerType.Auto;
                    }
                    return type;
                }
            }

            #endregion
        }

        #endregion

        #region KEYS

        /// <summary>
        /// Short names under which each setting is kept in ProfileDataDictionary and so in the
        /// saved XML. Renaming one makes previously saved values read as missing, and they fall
        /// back to defaults.
        /// </summary>
        public static class Keys
        {
            public const string DownloadedAppsKey = "da";

            public const string WaterReflectionLevelKey = "wrl";
            public const string UseVibrationKey = "v";
            public const string UseFlaresKey = "f";
            public const string CameraViewKey = "cv";
            public const string RegionalServerTypeKey = "rst";
            public const string AccelerometerAngle = "aa";
            public const string AccelerometerHorizontalSensitivity = "ahs";
            public const string AccelerometerVerticalSensitivity = "avs";
            public const string CalibrationX = "cx";
            public const string CalibrationY = "cy";
            public const string CalibrationZ = "cz";
            public const string ControlType = "ct";
            public const string Device = "dvc";
            public const string JoystickSensitivity = "joys";
            public const string Language = "lang";
            public const string LastReadNewsId = "news";
            public const string MouseSensitivity = "ms";
            public const string MusicVolume = "mus";
            public const string ProfileLastTimeSynchronized = "synch";
            public const string FacebookName = "fbn";
            public const string FacebookLink = "fbl";
            public const string SoundVolume = "sound";
            public const string SuggestionForRate = "rate";
            public const string SuggestionForRateLastTime = "rateTime";
            public const string UseBlur = "b";
            public const string UseHitEffects = "he";
            public const string VersionType = "ver";
            public const string HideChat = "hc";
            public const string HideFacebook = "hf";
            public const string GameCenterName = "gcn";
            public const string IsDolphinDownloadedKey = "idd";
            public const string IsHelipediaDownloadedKey = "ihd";
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// The setter silently ignores values outside -1 to 1; for example 1.5 leaves the stored
        /// angle unchanged.
        /// </summary>
        public static float AccelerometerAngle
        {
            get { return GetFloat(Keys.AccelerometerAngle, Defaults.AccelerometerAngleDefault); }
            set
            {
                if (value >= -1f && value <= 1f)
                {
                    SetFloat(Keys.AccelerometerAngle, value, Defaults.AccelerometerAngleDefault);
                }
            }
        }

        /// <summary>
        /// Both accelerometer sensitivities accept only 1 to 8, and other values are dropped
        /// without any error.
        /// </summary>
        public static float AccelerometerHorizontalSensitivity
        {
            get { return GetFloat(Keys.AccelerometerHorizontalSensitivity, Defaults.AccelerometerHorizontalSensitivityDefault); }
            set
            {
                if (value >= 1f && value <= 8f)
                {
                    SetFloat(Keys.AccelerometerHorizontalSensitivity, value, Defaults.AccelerometerHorizontalSensitivityDefault);
                }
            }
        }

        public static float AccelerometerVerticalSensitivity
        {
            get { return GetFloat(Keys.AccelerometerVerticalSensitivity, Defaults.AccelerometerVerticalSensitivityDefault); }
            set
            {
                if (value >= 1f && value <= 8f)
                {
                    SetFloat(Keys.AccelerometerVerticalSensitivity, value, Defaults.AccelerometerVerticalSensitivityDefault);
                }
            }
        }

        /// <summary>
        /// The getter uses the live Input.acceleration component for any axis that has never been
        /// stored. The setter also uses the live reading as each axis's default. So, with no axis
        /// stored yet, a new value that matches the current tilt writes the keys but triggers no
        /// save.
        /// </summary>
        public static Vector3 Calibration
        {
            get
            {
                float x = 0f;
                float y = 0f;
                float z = 0f;

                x = GetFloat(Keys.CalibrationX, Input.acceleration.x);
                y = GetFloat(Keys.CalibrationY, Input.acceleration.y);
                z = GetFloat(Keys.CalibrationZ, Input.acceleration.z);

                return new Vector3(x, y, z);
            }
            set
            {
                float x = 0f;
                float y = 0f;
                float z = 0f;

                x = Input.acceleration.x;
                y = Input.acceleration.y;
                z = Input.acceleration.z;

                SetFloat(Keys.CalibrationX, value.x, x);
                SetFloat(Keys.CalibrationY, value.y, y);
                SetFloat(Keys.CalibrationZ, value.z, z);
            }
        }

        /// <summary>
        /// Only 0 and 1 are accepted; anything else leaves the stored control type unchanged.
        /// </summary>
        public static int ControlType
        {
            get { return GetInt(Keys.ControlType, Defaults.ControlTypeDefault); }
            set
            {
                if (value == 0 || value == 1)
                {
                    SetInt(Keys.ControlType, value, Defaults.ControlTypeDefault);
                }
            }
        }

        /// <summary>
        /// Falls back to Version.Device, so until a value is stored this follows the running
        /// device.
        /// </summary>
        public static Device Device
        {
            get { return (Device)GetInt(Keys.Device, (int)Version.Device); }
            set { SetInt(Keys.Device, (int)value, (int)Version.Device); }
        }

        /// <summary>
        /// Defaults to the bundle's version type; after storing, the setter also calls
        /// AutoStoreProfile.
        /// </summary>
        public static VersionType EffectiveVersionType
        {
            get { return (VersionType)GetInt(Keys.VersionType, (int)Options.GameVersionTypeByBundle); }
            set
            {
                SetInt(Keys.VersionType, (int)value, (int)Options.GameVersionTypeByBundle);
                PlayerProfileHelper.AutoStoreProfile();
            }
        }

        public static float JoystickSensitivity
        {
            get { return GetFloat(Keys.JoystickSensitivity, Defaults.JoystickSensitivityDefault); }
            set
            {
                if (value >= 0f && value <= 1f)
                {
                    SetFloat(Keys.JoystickSensitivity, value, Defaults.JoystickSensitivityDefault);
                }
            }
        }

        /// <summary>
        /// The setter reads the old language first and does nothing if it is unchanged. Otherwise
        /// GameFonts is cleared before the new value is stored.
        /// </summary>
        public static Language Language
        {
            get { return (Language)GetInt(Keys.Language, (int)Defaults.LanguageDefault); }
            set
            {
                var oldLang = Language;
                if (oldLang != value)
                {
                    CommonGameObject.Instance.GameFonts.Clear(true);
                    SetInt(Keys.Language, (int)value, (int)Defaults.LanguageDefault);
                }
            }
        }

        public static float MouseSensitivity
        {
            get { return GetFloat(Keys.MouseSensitivity, Defaults.MouseSensitivityDefault); }
            set
            {
                // The lower bound is 0.1, so a value of 0 is rejected.
                if (value >= 0.1 && value <= 1f)
                {
                    SetFloat(Keys.MouseSensitivity, value, Defaults.MouseSensitivityDefault);
                }
            }
        }

        public static float MusicVolume
        {
            get { return GetFloat(Keys.MusicVolume, Defaults.MusicVolumeDefault); }
            set
            {
                if (value >= 0 && value <= 1)
                {
                    // The stored value is truncated to two decimals: 0.567 becomes (int)56.7 = 56,
                    // then 0.56. The AudioSource on Camera.main still gets the untruncated 0.567.
                    var newValue = (int)(value * 100) / 100f;
                    SetFloat(Keys.MusicVolume, newValue, Defaults.MusicVolumeDefault);
                    if (Camera.main.GetComponent<AudioSource>() != null)
                    {
                        Camera.main.GetComponent<AudioSource>().volume = value;
                    }
                }
            }
        }

        public static string ProfileLastTimeSynchronized
        {
            get { return GetString(Keys.ProfileLastTimeSynchronized, string.Empty); }
            set { SetString(Keys.ProfileLastTimeSynchronized, value, string.Empty); }
        }

        public static string GameCenterName
        {
            get { return GetString(Keys.GameCenterName, string.Empty); }
            set { SetString(Keys.GameCenterName, value, string.Empty); }
        }

        public static string FacebookName
        {
            get { return Profile.ProfileData.GetString(Profile.ProfileData.Keys.FacebookName, string.Empty); }
            set { Profile.ProfileData.SetString(Profile.ProfileData.Keys.FacebookName, value, string.Empty); }
        }

        public static string FacebookLink
        {
            get { return Profile.ProfileData.GetString(Profile.ProfileData.Keys.FacebookLink, string.Empty); }
            set { Profile.ProfileData.SetString(Profile.ProfileData.Keys.FacebookLink, value, string.Empty); }
        }

        public static string RateSuggestionShowedLastTime
        {
            get { return GetString(Keys.SuggestionForRateLastTime, string.Empty); }
            set { SetString(Keys.SuggestionForRateLastTime, value, string.Empty); }
        }

        public static string RateSuggestionShowedVersion
        {
            get { return GetString(Keys.SuggestionForRate, string.Empty); }
            set { SetString(Keys.SuggestionForRate, value, string.Empty); }
        }

        public static float SoundVolume
        {
            get { return GetFloat(Keys.SoundVolume, Defaults.SoundVolumeDefault); }
            set
            {
                if (value >= 0 && value <= 1)
                {
                    // Same two-decimal truncation as MusicVolume. AudioListener gets the raw
                    // value, and AudioManager.CanPlay turns off below 0.001, so 0.0005 stores 0
                    // and mutes playback.
                    var newValue = (int)(value * 100) / 100f;
                    SetFloat(Keys.SoundVolume, newValue, Defaults.SoundVolumeDefault);
                    AudioListener.volume = value;
                    AudioManager.CanPlay = (Math.Abs(value) >= 0.001);
                }
            }
        }

        public static bool UseHitEffects
        {
            get { return GetBool(Keys.UseHitEffects, Defaults.UseHitEffectsDefault); }
            set { SetBool(Keys.UseHitEffects, value, Defaults.UseHitEffectsDefault); }
        }

        public static bool HideChat
        {
            get { return GetBool(Keys.HideChat, Defaults.HideChatDefault); }
            set { SetBool(Keys.HideChat, value, Defaults.HideChatDefault); }
        }

        public static bool UseVibration
        {
            get { return GetBool(Keys.UseVibrationKey, Defaults.UseVibrationDefault); }
            set { SetBool(Keys.UseVibrationKey, value, Defaults.UseVibrationDefault); }
        }

        public static bool HideFacebook
        {
            get { return GetBool(Keys.HideFacebook, Defaults.HideFacebookDefault); }
            set
            {
                var oldValue = HideFacebook;
                SetBool(Keys.HideFacebook, value, Defaults.HideFacebookDefault);
                if (oldValue != value)
                {
                }
            }
        }

        public static WaterReflectionLevel WaterReflectionLevel
        {
            get { return (WaterReflectionLevel)GetInt(Keys.WaterReflectionLevelKey, (int)Defaults.WaterReflectionLevelDefault); }
            set
            {
                // The old level is read before storing, so ChangeWaterReflectionLevel runs only on
                // an actual change.
                WaterReflectionLevel oldLevel = WaterReflectionLevel;
                SetInt(Keys.WaterReflectionLevelKey, (int)value, (int)Defaults.WaterReflectionLevelDefault);
                if (oldLevel != value)
                {
                    WaterReflectionHelper.ChangeWaterReflectionLevel(value);
                }
            }
        }

        public static bool UseFlares
        {
            get { return GetBool(Keys.UseFlaresKey, Defaults.UseFlaresDefault); }
            set
            {
                // GameContent is notified only when the effective flag actually changes.
                bool oldUseFlares = UseFlares;
                SetBool(Keys.UseFlaresKey, value, Defaults.UseFlaresDefault);
                if (oldUseFlares != value)
                {
                    GameContent.FlaresOptionChanged();
                }
            }
        }

        public static CameraState CameraView
        {
            get { return (CameraState)GetInt(Keys.CameraViewKey, (int)Defaults.CameraViewDefault); }
            set
            {
                SetInt(Keys.CameraViewKey, (int)value, (int)Defaults.CameraViewDefault);
            }
        }

        public static RegionalServerType RegionalServerType
        {
            // The default comes from RegionalServerTypeDefault, which on Android depends on the
            // stored Language. The setter reinitializes the regional server only when the
            // effective value changes.
            get { return (RegionalServerType)GetInt(Keys.RegionalServerTypeKey, (int)Defaults.RegionalServerTypeDefault); }
            set
            {
                var oldRegionalServerType = RegionalServerType;
                SetInt(Keys.RegionalServerTypeKey, (int)value, (int)Defaults.RegionalServerTypeDefault);
                if (oldRegionalServerType != value)
                {
                    NetworkManager.InitializeRegionalServer();
                }
            }
        }

        public static bool IsHelipediaDownloaded
        {
            get { return GetBool(Keys.IsHelipediaDownloadedKey, false); }
            set { SetBool(Keys.IsHelipediaDownloadedKey, value, false); }
        }

        public static bool IsDolphinDownloaded
        {
            get { return GetBool(Keys.IsDolphinDownloadedKey, false); }
            set { SetBool(Keys.IsDolphinDownloadedKey, value, false); }
        }

        public static string DownloadedApps
        {
            get { return GetString(Keys.DownloadedAppsKey, string.Empty); }
            set { SetString(Keys.DownloadedAppsKey, value, string.Empty); }
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Applies every default through the normal setters, so their side effects still run where
        /// a value changes. Saves are suppressed while the flag is on and made once at the end.
        /// RegionalServerType is set after Language so that its default sees the reset language.
        /// The flag is left false afterwards, whatever it was before.
        /// </summary>
        public static void SetDafaults()
        {
            SynchronizeWithPlayerPrefsOnDemandOnly = true;

            Language = Defaults.LanguageDefault;
            LanguageHelper.SetDefaultLanguage();
            SoundVolume = Defaults.SoundVolumeDefault;
            MusicVolume = Defaults.MusicVolumeDefault;
            ControlType = Defaults.ControlTypeDefault;
            AccelerometerAngle = Defaults.AccelerometerAngleDefault;
            AccelerometerHorizontalSensitivity = Defaults.AccelerometerHorizontalSensitivityDefault;
            AccelerometerVerticalSensitivity = Defaults.AccelerometerVerticalSensitivityDefault;
            MouseSensitivity = Defaults.MouseSensitivityDefault;
            UseHitEffects = Defaults.UseHitEffectsDefault;
            HideChat = Defaults.HideChatDefault;
            UseVibration = Defaults.UseVibrationDefault;
            HideFacebook = Defaults.HideFacebookDefault;
            UseFlares = Defaults.UseFlaresDefault;
            WaterReflectionLevel = Defaults.WaterReflectionLevelDefault;
            RegionalServerType = Defaults.RegionalServerTypeDefault;

            SynchronizeWithPlayerPrefsOnDemandOnly = false;
            SynchronizeWithPlayerPrefs();
        }

        /// <summary>
        /// A missing key gives defaultValue. A present key is true only when it parses to exactly
        /// 1, so "2" or unparsable text reads as false.
        /// </summary>
        private static bool GetBool(string key, bool defaultValue = false)
        {
            var value = false;
            if (ProfileDataDictionary.ContainsKey(key))
            {
                var intValue = 0;
                int.TryParse(ProfileDataDictionary[key], out intValue);
                value = intValue == 1;
            }
            else
            {
                value = defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Present but unparsable text yields 0, not defaultValue, because TryParse zeroes its
        /// output on failure; GetInt behaves the same way.
        /// </summary>
        private static float GetFloat(string key, float defaultValue = 0f)
        {
            var result = 0f;
            if (ProfileDataDictionary.ContainsKey(key))
            {
                float.TryParse(ProfileDataDictionary[key], out result);
            }
            else
            {
                result = defaultValue;
            }
            return result;
        }

        private static int GetInt(string key, int defaultValue = 0)
        {
            var result = 0;
            if (ProfileDataDictionary.ContainsKey(key))
            {
                int.TryParse(ProfileDataDictionary[key], out result);
            }
            else
            {
                result = defaultValue;
            }
            return result;
        }

        /// <summary>
        /// A stored value is returned as it is, even if empty; the default applies only when the
        /// key is absent.
        /// </summary>
        private static string GetString(string key, string defaultValue)
        {
            var result = string.Empty;
            if (ProfileDataDictionary.ContainsKey(key))
            {
                result = ProfileDataDictionary[key];
            }
            else
            {
                result = defaultValue;
            }
            return result;
        }

        /// <summary>
        /// needToStoreProfile is computed before writing, against the effective current value
        /// including the default. Setting a value equal to the default on a missing key therefore
        /// adds the key but saves nothing until another change triggers a save.
        /// </summary>
        private static void SetBool(string key, bool value, bool defaultValue = false)
        {
            bool needToStoreProfile = (value != GetBool(key, defaultValue));
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value ? "1" : "0";
            }
            else
            {
                ProfileDataDictionary.Add(key, value ? "1" : "0");
            }
            if (needToStoreProfile)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        /// <summary>
        /// Floats count as changed only when they differ by more than 0.0001 from the current
        /// value; smaller changes are written to the dictionary but not saved.
        /// </summary>
        private static void SetFloat(string key, float value, float defaultValue = 0f)
        {
            bool needToStoreProfile = (Mathf.Abs(value - GetFloat(key, defaultValue)) > 0.0001);
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value.ToString();
            }
            else
            {
                ProfileDataDictionary.Add(key, value.ToString());
            }
            if (needToStoreProfile)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        private static void SetInt(string key, int value, int defaultValue = 0)
        {
            bool needToStoreProfile = (value != GetInt(key, defaultValue));
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value.ToString();
            }
            else
            {
                ProfileDataDictionary.Add(key, value.ToString());
            }
            if (needToStoreProfile)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        private static void SetString(string key, string value, string defaultValue)
        {
            bool needToStoreProfile = (value != GetString(key, defaultValue));
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value;
            }
            else
            {
                ProfileDataDictionary.Add(key, value);
            }
            if (needToStoreProfile)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        #endregion
    }

    #endregion

    #region METHODS

    /// <summary>
    /// Returns at once while saves are deferred. Otherwise it optionally repairs pilot selection,
    /// then rebuilds the whole XML from Pilots, the settings dictionary and the prices. It stores
    /// the XML through the Xml setter and drops the parsed node. Prices are not held in memory
    /// here, so they are copied from the current node into the new XML.
    /// </summary>
    public static void SynchronizeWithPlayerPrefs(bool needToEnsureOneSelectedPilot = false)
    {
        if (!SynchronizeWithPlayerPrefsOnDemandOnly)
        {
            if (needToEnsureOneSelectedPilot)
            {
                EnsureOneSelectedPilot();
            }
            Xml = PlayerProfileHelper.GenerateProfileXmlForStorringOnPlayerPrefs(Pilots, ProfileDataDictionary, GetPricesStringFromProfile());
            ResetCachedData();
        }
    }

    /// <summary>
    /// Forces one save even while saves are deferred, then restores the flag to its previous value.
    /// </summary>
    public static void SynchronizeWithPlayerPrefsImmediately()
    {
        bool oldValue = SynchronizeWithPlayerPrefsOnDemandOnly;
        SynchronizeWithPlayerPrefsOnDemandOnly = false;
        SynchronizeWithPlayerPrefs();
        SynchronizeWithPlayerPrefsOnDemandOnly = oldValue;
    }

    /// <summary>
    /// Meant to be called each frame. While saves are deferred, the timer accumulates
    /// Time.deltaTime. On each tick the flag is briefly cleared so that one full save goes through,
    /// then the timer restarts. When saves are not deferred it does nothing, because setters
    /// already save right away.
    /// </summary>
    public static void Update()
    {
        if (SynchronizeWithPlayerPrefsOnDemandOnly && storeToPlayerPrefsTimer.Tick(Time.deltaTime))
        {
            SynchronizeWithPlayerPrefsOnDemandOnly = false;
            SynchronizeWithPlayerPrefs();
            SynchronizeWithPlayerPrefsOnDemandOnly = true;
            storeToPlayerPrefsTimer.ResetTimer();
        }
    }

    /// <summary>
    /// Reads prices from the parsed profile node, reparsing Xml if the node was reset.
    /// </summary>
    public static string GetPricesStringFromProfile()
    {
        return PlayerProfileHelper.DeserializePricesString(ProfileXmlNode);
    }

    /// <summary>
    /// Saves immediately with the given prices, regardless of
    /// SynchronizeWithPlayerPrefsOnDemandOnly and without repairing pilot selection.
    /// </summary>
    public static void StorePrices(string prices)
    {
        Xml = PlayerProfileHelper.GenerateProfileXmlForStorringOnPlayerPrefs(Pilots, ProfileDataDictionary, prices);
        ResetCachedData();
    }

    /// <summary>
    /// Drops only the cached selected pilot; the next Pilot read rescans the IsSelected flags.
    /// </summary>
    public static void ClearPilot()
    {
        currentPilot = null;
    }

    /// <summary>
    /// Stores the given profile XML in place of the current one and drops every cached object, so
    /// pilots and settings are read again from it.
    /// </summary>
    public static void Restore(string profileXml)
    {
        // The Xml setter also writes profileXml to PlayerPrefs unless running as an auto-loaded
        // server.
        Xml = profileXml;
        pilots = null;
        profileData = null;
        currentPilot = null;
        ResetCachedData();
    }

    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// Keeps the first selected pilot, clears the flag on any later ones and caches the kept one as
    /// currentPilot. With none selected it goes through the Pilot setter for the first pilot, which
    /// runs a nested SynchronizeWithPlayerPrefs. The caller's own save then follows, so the profile
    /// is written twice.
    /// </summary>
    private static void EnsureOneSelectedPilot()
    {
        bool isSelectFound = false;
        foreach (PilotData pilot in Pilots)
        {
            if (pilot.IsSelected)
            {
                if (isSelectFound)
                {
                    pilot.IsSelected = false;
                }
                else
                {
                    currentPilot = pilot;
                    isSelectFound = true;
                }
            }
        }
        if (!isSelectFound && Pilots.Count > 0)
        {
            Pilot = Pilots[0];
            Pilot.IsSelected = true;
        }
    }

    /// <summary>
    /// Only the parsed node is dropped; pilots, settings and currentPilot stay, since they are the
    /// state that the next save serializes.
    /// </summary>
    private static void ResetCachedData()
    {
        profileXmlNode = null;
    }

    #endregion

    #region PROFILE XML

    /// <summary>
    /// Parsed from Xml on demand and cached until the next write or Restore.
    /// </summary>
    private static XmlNode ProfileXmlNode
    {
        get
        {
            if (profileXmlNode == null)
            {
                profileXmlNode = PlayerProfileHelper.GetProfileXmlNode(Xml);
            }
            return profileXmlNode;
        }
    }

    /// <summary>
    /// The first read loads either the auto-loaded server's default profile or the PlayerPrefs
    /// value, which is an empty string when nothing is stored yet.
    /// </summary>
    private static string Xml
    {
        get
        {
            if (xml == null)
            {
                if (AutoLoadedServer.IsAutoLoadedServer)
                {
                    xml = AutoLoadedServerDefaultProfile;
                }
                else
                {
                    xml = PlayerPrefsHelper.GetString(KeyProfile, string.Empty, true);
                }
            }
            return xml;
        }

        // Updates memory in every case but writes to PlayerPrefs only outside the auto-loaded
        // server, so on such a server changes are kept only in memory.
        set
        {
            xml = value;
            if (!AutoLoadedServer.IsAutoLoadedServer)
            {
                PlayerPrefsHelper.SetString(KeyProfile, value, true);
            }
        }
    }

    #endregion

    #region PROPERTIES

    /// <summary>
    /// When true, SynchronizeWithPlayerPrefs returns at once, and Update flushes changes every
    /// TimeToStoreToPlayerPrefs seconds instead.
    /// </summary>
    public static bool SynchronizeWithPlayerPrefsOnDemandOnly { get; set; }

    #endregion
}
