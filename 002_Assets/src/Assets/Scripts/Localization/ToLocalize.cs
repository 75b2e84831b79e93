/*
 * Declares a class holding a private static, initially empty dictionary from localization keys to
 * localized strings.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Localization
{
    public class ToLocalize
    {
        private static readonly Dictionary<LocalizationKey, LocalizedString> Dictionary =
            new Dictionary<LocalizationKey, LocalizedString>();

        public ToLocalize()
        {
        }
    }
}
