// Stand-in for the Unity engine's Application: the platform setting, the system's language, level loading
// through EngineHost, quitting and opening addresses (printed, since no browser is started).
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>The running program</summary>
    public static class Application
    {
        /// <summary>Platform the game runs on; a setting of the stand-in (this machine is a standalone desktop)</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        /// <summary>
        /// Language of the operating system: the process's UI culture (e.g. LANG=de_DE.UTF-8), English where it is
        /// none of the languages named here
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                string code = culture.TwoLetterISOLanguageName;
                if (code == "sr" || code == "hr" || code == "bs")
                {
                    return SystemLanguage.SerboCroatian;
                }

                SystemLanguage language;
                return Enum.TryParse(culture.EnglishName.Split(' ')[0], out language) ? language : SystemLanguage.English;
            }
        }

        /// <summary>Loads a level by name; the operation is done at the end of the frame</summary>
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            return EngineHost.LoadLevelLater(levelName);
        }

        /// <summary>Sends OnApplicationQuit to the scripts and asks the host to stop</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in EngineHost.FindAll<MonoBehaviour>())
            {
                EngineHost.SendEngineMessage(behaviour, "OnApplicationQuit", null);
            }

            EngineHost.QuitRequested = true;
        }

        /// <summary>Opens an address in the browser: here it is printed</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    /// <summary>Platforms the game can run on</summary>
    public enum RuntimePlatform
    {
        OSXEditor,
        OSXPlayer,
        WindowsPlayer,
        OSXWebPlayer,
        WindowsWebPlayer,
        WindowsEditor,
        IPhonePlayer,
        Android,
        LinuxPlayer
    }

    /// <summary>Languages of the operating system</summary>
    public enum SystemLanguage
    {
        Belarusian,
        Chinese,
        English,
        French,
        German,
        Korean,
        Russian,
        SerboCroatian,
        Spanish,
        Ukrainian
    }
}
