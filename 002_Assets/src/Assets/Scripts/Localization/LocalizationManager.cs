/*
 * Turns localization keys into display text via an extension method, reading a static table that
 * is filled on first lookup.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        private static readonly Dictionary<LocalizationKey, LocalizedString> Dictionary = new Dictionary<LocalizationKey, LocalizedString>();

        public static string ToLocalizedString (this LocalizationKey localizationKey)
        {
            return GetValue(localizationKey);
        }

        private static string GetValue (LocalizationKey localizationKey)
        {
            if (Dictionary.Count == 0)
            {
                lock (Dictionary)
                {
                    // Rechecked inside the lock so a thread that waited does not fill the table
                    // again.
                    if (Dictionary.Count == 0)
                    {
                        Initialize();
                    }
                }
            }

            LocalizedString retval;
            if (Dictionary.TryGetValue(localizationKey, out retval))
            {
                return retval.Value;
            }

            // Missing keys give this fixed text, not null.
            return "NOT LOCALIZED";
        }
    }
}
