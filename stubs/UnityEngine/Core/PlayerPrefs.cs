// Stand-in for the Unity engine's PlayerPrefs: saved settings, kept in one XML file so that they survive a
// restart. The file is PlayerPrefs.FilePath: the PLAYERPREFS_FILE environment variable, else a file in the
// user's local application data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace UnityEngine
{
    /// <summary>Settings saved between runs</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;
        private static string filePath;

        /// <summary>Where the settings are kept; setting it reads that file on the next access</summary>
        public static string FilePath
        {
            get
            {
                if (filePath == null)
                {
                    filePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                    if (string.IsNullOrEmpty(filePath))
                    {
                        string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        filePath = Path.Combine(folder, "HelicopterGame", "PlayerPrefs.xml");
                    }
                }

                return filePath;
            }

            set
            {
                filePath = value;
                values = null;
            }
        }

        /// <summary>The text kept under the key, or the default</summary>
        public static string GetString(string key, string defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>The text kept under the key, or an empty text</summary>
        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        /// <summary>Keeps the text under the key and writes the file</summary>
        public static void SetString(string key, string value)
        {
            Values[key] = value ?? string.Empty;
            Save();
        }

        /// <summary>True when something is kept under the key</summary>
        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        /// <summary>Writes the file</summary>
        public static void Save()
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(folder);
            XElement root = new XElement("prefs");
            foreach (KeyValuePair<string, string> pair in Values)
            {
                root.Add(new XElement("pref", new XAttribute("key", pair.Key), pair.Value));
            }

            root.Save(FilePath);
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (XElement pref in XElement.Load(FilePath).Elements("pref"))
                        {
                            values[(string)pref.Attribute("key")] = pref.Value;
                        }
                    }
                }

                return values;
            }
        }
    }
}
