/*
 * Holds font resource paths as string constants in two forms: a family prefix with a separate size
 * suffix, for code that joins the two at run time, and the finished path for each family and size.
 * The two forms must stay in step. For example, ChineseFontPathBeginning "GUI/Fonts/Cyberbit"
 * joined with EastFontPathEndingWithSize45 "45" gives "GUI/Fonts/Cyberbit45", which is the value
 * of Cyberbit45.
 */
namespace Assets.Scripts.Utils
{
    public class GameFont
    {
        // Path suffix
        public const string EastFontPathEndingWithSize12 = "12";
        /// <summary>
        /// The East suffixes 12, 24, 30, 45 and 97 serve both the Cyberbit and the Gulim prefix,
        /// and each pairing has a full-path constant below. Adding a size here therefore calls for
        /// two new full paths.
        /// </summary>
        public const string EastFontPathEndingWithSize24 = "24";
        public const string EastFontPathEndingWithSize30 = "30";
        public const string EastFontPathEndingWithSize45 = "45";
        public const string EastFontPathEndingWithSize97 = "97";
        public const string ChineseFontPathBeginning = "GUI/Fonts/Cyberbit";
        public const string KoreanFontPathBeginning = "GUI/Fonts/Gulim";
        public const string WestFontPathBeginning = "GUI/Fonts/Gost";
        /// <summary>
        /// The West suffixes pair only with WestFontPathBeginning and match the Gost full paths one
        /// to one, from 8 up to 144. Their "12" and "24" have the same text as the East ones but
        /// are separate constants.
        /// </summary>
        public const string WestFontPathEndingWithSize8 = "8";
        public const string WestFontPathEndingWithSize12 = "12";
        public const string WestFontPathEndingWithSize15 = "15";
        public const string WestFontPathEndingWithSize18 = "18";
        public const string WestFontPathEndingWithSize20 = "20";
        public const string WestFontPathEndingWithSize24 = "24";
        public const string WestFontPathEndingWithSize30 = "30";
        public const string WestFontPathEndingWithSize36 = "36";
        public const string WestFontPathEndingWithSize40 = "40";
        public const string WestFontPathEndingWithSize48 = "48";
        public const string WestFontPathEndingWithSize58 = "58";
        public const string WestFontPathEndingWithSize72 = "72";
        public const string WestFontPathEndingWithSize108 = "108";
        public const string WestFontPathEndingWithSize144 = "144";

        // Full path
        public const string Cyberbit12 = "GUI/Fonts/Cyberbit12";
        /// <summary>
        /// Like every constant here, these full paths are const, so their text is compiled into
        /// each place that uses them. After changing a value, rebuild any assembly that refers to
        /// it.
        /// </summary>
        public const string Cyberbit24 = "GUI/Fonts/Cyberbit24";
        public const string Cyberbit30 = "GUI/Fonts/Cyberbit30";
        public const string Cyberbit45 = "GUI/Fonts/Cyberbit45";
        public const string Cyberbit97 = "GUI/Fonts/Cyberbit97";
        /// <summary>
        /// The full paths are listed in ordinal string order, which is why Gost108 comes before
        /// Gost12 and Gost8 comes last.
        /// </summary>
        public const string Gost108 = "GUI/Fonts/Gost108";
        public const string Gost12 = "GUI/Fonts/Gost12";
        public const string Gost144 = "GUI/Fonts/Gost144";
        public const string Gost15 = "GUI/Fonts/Gost15";
        public const string Gost18 = "GUI/Fonts/Gost18";
        public const string Gost20 = "GUI/Fonts/Gost20";
        public const string Gost24 = "GUI/Fonts/Gost24";
        public const string Gost30 = "GUI/Fonts/Gost30";
        public const string Gost36 = "GUI/Fonts/Gost36";
        public const string Gost40 = "GUI/Fonts/Gost40";
        public const string Gost48 = "GUI/Fonts/Gost48";
        public const string Gost58 = "GUI/Fonts/Gost58";
        public const string Gost72 = "GUI/Fonts/Gost72";
        public const string Gost8 = "GUI/Fonts/Gost8";
        public const string Gulim12 = "GUI/Fonts/Gulim12";
        public const string Gulim24 = "GUI/Fonts/Gulim24";
        public const string Gulim30 = "GUI/Fonts/Gulim30";
        public const string Gulim45 = "GUI/Fonts/Gulim45";
        public const string Gulim97 = "GUI/Fonts/Gulim97";
    }
}
